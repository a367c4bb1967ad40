/*
 * Pages through one table of the local database and renders page links for the embedded browser
 * page. DataBind must run first: it stores the total row count in RecordCount, which PageStr uses
 * to count pages, and returns the rows of PageIndex. Rows are sorted by OrderString and then by
 * IndexField, so rows with equal sort keys keep the same order from page to page.
 */
using System;
using System.Data;
using System.Text;

namespace _torneVik.GameBox.Data
{
    /// <summary>
    /// OleDb分页类(本地游戏列表)
    /// </summary>
    public class OleDbPage
    {
        #region 属性

        /// <summary>表名</summary>
        public string TableName { get; set; }
        /// <summary>当前页,从0开始</summary>
        public int PageIndex { get; set; }
        /// <summary>每页行数</summary>
        public int PageSize { get; set; }
        /// <summary>条件(不含where)</summary>
        public string WhereString { get; set; }
        /// <summary>索引字段,排序相同时按它排</summary>
        public string IndexField { get; set; }
        /// <summary>排序(不含order by)</summary>
        public string OrderString { get; set; }
        /// <summary>附加参数</summary>
        public string Parameter { get; set; }
        /// <summary>游戏种类,页码链接带回</summary>
        public int GameType { get; set; }
        /// <summary>总行数(DataBind后)</summary>
        public int RecordCount { get; private set; }

        #endregion

        /// <summary>
        /// 取当前页的数据
        /// </summary>
        public DataTable DataBind()
        {
            // " where " is always added, so WhereString must hold a condition.
            string strWhere = " where " + WhereString;
            RecordCount = Convert.ToInt32(OleDbHelpers.ReturnResult("select count(1) from " + TableName + strWhere));
            // PageIndex 2 with PageSize 10 skips 20 rows and returns up to 10.
            return OleDbHelpers.ReturnDataTable("select * from " + TableName + strWhere + " order by " + OrderString + "," + IndexField, PageIndex * PageSize, PageSize);
        }

        /// <summary>
        /// 页码链接(&lt;li&gt;),点击调用MakeLocalGame_Center_Page,条件中的单引号写作__
        /// </summary>
        public string PageStr
        {
            get
            {
                StringBuilder html = new StringBuilder();
                // Single quotes become "__" so that the condition fits inside the single-quoted
                // first argument of the JavaScript call.
                string where = WhereString.Replace("'", "__");
                // Rounds up, so 25 rows at 10 per page give 3 links and 0 rows give none; PageSize
                // must not be 0.
                int pageCount = (RecordCount + PageSize - 1) / PageSize;
                for (int i = 0; i < pageCount; i++)
                {
                    html.AppendFormat("<li{0}><a href=\"javascript:window.external.MakeLocalGame_Center_Page('{1}',{2},{3})\">{4}</a></li>",
                        i == PageIndex ? " class=\"current\"" : "", where, i, GameType, i + 1);
                }
                return html.ToString();
            }
        }
    }
}
