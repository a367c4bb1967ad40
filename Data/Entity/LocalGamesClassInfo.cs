/*
 * Holds one game class record as a plain data object, where each property reads and writes its own
 * backing field with no validation or side effects. Field initializers supply the starting values,
 * so a new instance is usable before any property is set.
 */
using System;

namespace _torneVik.GameBox.Data.Entity
{
    /// <summary>
    ///     LocalGamesClassInfo 实体类
    /// </summary>
    public class LocalGamesClassInfo
    {
        private int _classid = 0;
        private string _classname = string.Empty;
        private int _parentid = 0;
        private int _classdeep = 0;
        private string _classpath = string.Empty;
        /// <summary>
        /// Starts at 1 rather than 0, so a new instance reports one game until GameNum is assigned.
        /// </summary>
        private int _gamenum = 1;
        /// <summary>
        /// Read from the local clock when the instance is constructed, so each new object carries
        /// its own creation time unless CreateTime is overwritten.
        /// </summary>
        private DateTime _createtime = DateTime.Now;
        private int _orderid = 0;
        private int _gametype = 0;

        #region Model

        public int ClassID
        {
            set { _classid = value; }
            get { return _classid; }
        }

        public string ClassName
        {
            // The setter stores the value as given, so null can replace the empty-string default;
            // ClassPath behaves the same way.
            set { _classname = value; }
            get { return _classname; }
        }

        public int ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

        public int ClassDeep
        {
            set { _classdeep = value; }
            get { return _classdeep; }
        }

        public string ClassPath
        {
            set { _classpath = value; }
            get { return _classpath; }
        }

        public int GameNum
        {
            set { _gamenum = value; }
            get { return _gamenum; }
        }

        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }

        public int OrderID
        {
            set { _orderid = value; }
            get { return _orderid; }
        }

        public int GameType
        {
            set { _gametype = value; }
            get { return _gametype; }
        }

        #endregion
    }
}
