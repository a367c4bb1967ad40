/*
 * Supplies the HTML pages for the lists of played games: one page for small (Flash) games and one
 * for standalone PC games. Each page is the shared shell from Template with its own pair of tabs,
 * keeping @Title@ and @Content@ as placeholders. Each *Content method returns one table cell with
 * @...@ placeholders for a single game. Links and mouse handlers call methods on window.external,
 * so the pages work only inside a host that provides them.
 */
using System;
namespace _torneVik.GameBox.HtmlCode
{
    public static class Played
    {
        /// <summary>
        /// 模板变量
        /// 1.@Title@
        /// 2.@Content@
        /// </summary>
        public static string FlashTemplate()
        {
            // On the Flash page the first tab is plain text, marking it as current, and the second
            // links to OpenPlayedGame(2,1); PCTemplate swaps which tab carries the link.
            return Template(@"<td width=""99""><div class=""top01"">&nbsp;&nbsp;&nbsp;玩过的小游戏</div></td>
          <td width=""78""><div class=""top02""><a href=""javascript:window.external.OpenPlayedGame(2,1);"" class=""baise"">&nbsp;&nbsp;&nbsp;玩过的单机游戏</a></div></td>");
        }

        /// <summary>
        /// 模板变量
        /// 1.@GameID@
        /// 2.@GameName@
        /// 3.@GameClassID@
        /// 4.@GameClassName@
        /// 5.@GameUrl@
        /// 6.@GamePicUrl@
        /// 7.@GameNameCut@
        /// 8.@LastTime@
        /// 9.@PlayNum@
        /// </summary>
        public static string FlashContent()
        {
            // A right-click (event.button 2) calls OpenPlayedRightMenu with a final 1 for this
            // list. Clicking the picture or the name calls StartPlayerWeb2 with every value quoted
            // as a string. @GameName@ fills the tooltip and @GameNameCut@ the visible link text.
            return @"<td height=""97"">
	   <table width=""100%"" height=""97"" border=""0"" class=""an_bg"" onMouseOver=""this.className='an_bg2'"" onMouseOut=""this.className='an_bg'"" onmousedown=""if(event.button == 2) window.external.OpenPlayedRightMenu(@GameID@,'@GameName@',@GameClassID@,'@GameUrl@','@GamePicUrl@',1);"">
  <tr>
    <td width=""106"" rowspan=""3"" align=""left""><a href=""javascript:window.external.StartPlayerWeb2('@GameID@','@GameName@','@GameClassID@','@GameClassName@','@GameUrl@','@GamePicUrl@')"" class=""l44"" title=""点击开始游戏""><img src=""@GamePicUrl@"" border=""0"" width=""100"" height=""75""></a></td>
    <td align=""left""><a href=""javascript:window.external.StartPlayerWeb2('@GameID@','@GameName@','@GameClassID@','@GameClassName@','@GameUrl@','@GamePicUrl@')"" class=""huise"" title=""@GameName@"">@GameNameCut@</a></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">分类：<span class=""red"">@GameClassName@</span></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">@LastTime@玩过，共@PlayNum@次</td>
  </tr>
</table>
</td>";
        }

        /// <summary>
        /// 模板变量
        /// 1.@Title@
        /// 2.@Content@
        /// </summary>
        public static string PCTemplate()
        {
            // Here the second tab is the current one, and the first links to OpenPlayedGame(1,1).
            return Template(@"<td width=""99""><div class=""top03""><a href=""javascript:window.external.OpenPlayedGame(1,1);"" class=""baise"">&nbsp;&nbsp;&nbsp;玩过的小游戏</a></div></td>
          <td width=""78""><div class=""top04"">&nbsp;&nbsp;&nbsp;玩过的单机游戏</div></td>");
        }

        /// <summary>
        /// 模板变量
        /// 1.@GameID@
        /// 2.@GameName@
        /// 3.@GameClassID@
        /// 4.@GameClassName@
        /// 5.@GameUrl@
        /// 6.@GamePicUrl@
        /// 7.@GameNameCutPC@
        /// 8.@LastTime@
        /// 9.@PlayNum@
        /// </summary>
        public static string PCContent()
        {
            // Same three-row layout as FlashContent, but with a larger 144x81 picture and a final
            // 2 passed to OpenPlayedRightMenu. PCRunGame takes @GameID@ unquoted, so the value is
            // inserted as a bare JavaScript value.
            return @" <td height=""100"">
	 <table width=""100%"" border=""0"" align=""left"" cellpadding=""0"" cellspacing=""0"" class=""pcan_bg"" onMouseOver=""this.className='pcan_bg2'"" onMouseOut=""this.className='pcan_bg'"" onmousedown=""if(event.button == 2) window.external.OpenPlayedRightMenu(@GameID@,'@GameName@',@GameClassID@,'@GameUrl@','@GamePicUrl@',2);"">
  <tr>
    <td width=""160"" rowspan=""3""><a href=""javascript:window.external.PCRunGame(@GameID@)"" class=""l4"" title=""点击开始玩《@GameName@》""><img src=""@GamePicUrl@"" border=""0"" width=""144"" height=""81""></a></td>
    <td align=""left""><a href=""javascript:window.external.PCRunGame(@GameID@)"" class=""huise"" title=""点击开始玩《@GameName@》"">@GameNameCutPC@</a></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">分类：<span class=""red"">@GameClassName@</span></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">@LastTime@玩过，共@PlayNum@次</td>
  </tr>
</table>
</td>";
        }

        /// <summary>
        /// 两个模板只有标题栏的标签不同
        /// </summary>
        private static string Template(string tabs)
        {
            // The tab markup is joined in directly, while @Title@ and @Content@ are left for later
            // replacement. frmOnload sets div1 to the body height minus 26 px and restores its
            // scrollTop from the hidden pos1 input, using 0 when pos1 is empty. scrollDiv updates
            // pos1 on every scroll, so a resize keeps the list position. onselectstart returning
            // false blocks text selection.
            return @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=gb2312"" />
<title>示例游戏盒中间</title>

<link href=""css/style.css"" rel=""stylesheet"" type=""text/css"">
<script language=""javascript"">
      function  frmOnload()    
      {
            if( typeof(document.getElementById(""div1"") )!='undefined')  
            {
                var spos = document.getElementById(""pos1"").value; 
                document.getElementById(""div1"").style.height=document.body.clientHeight-26;
                if(! spos)spos=0; 
                    document.getElementById(""div1"").scrollTop=spos;
            }
        }
        function scrollDiv()
        {
            document.getElementById(""pos1"").value=document.getElementById(""div1"").scrollTop;                         
         } 
</script>
</head>

<body  onLoad=""frmOnload()"" onResize=""frmOnload()"" onselectstart=""return false"">

      <div class=""big""> 
     <table width=""100%"" border=""0"" style=""BACKGROUND: #515151"" height=23 cellSpacing=0 cellPadding=0>
        <tr>
          " + tabs + @"
           <td><span class=""huise1"">&nbsp;&nbsp;@Title@</span></td>
     </tr>
    </table>
     </div>

    <!--滚动条的位置-->
  <div id=""div1"" onscroll=""scrollDiv();"" class=""gundongtiao""> 
          <div class=""big-content"">
             <table width=""100%"" border=""0"" align=""left"" cellpadding=""0"" cellspacing=""0"">
  <tr>
    @Content@
  </tr>
</table>
       </div>
 </div>
 <input type=""hidden"" id=""pos1"" />
</body>
</html>";
        }
    }
}
