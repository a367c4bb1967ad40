/*
 * Returns fixed markup for a loading screen with no inputs and no placeholders. The page is black
 * with no margins and shows a white one-line message, with a 708 by 447 frame below it that loads
 * an external page.
 */
namespace _torneVik.GameBox.HtmlCode
{
    public static class Loading
    {
        public static string PlayerLoading()
        {
            return @"<style type=""text/css"">
<!--
body {
	background-color: #000000;
	margin-left: 0px;
	margin-top: 0px;
	margin-right: 0px;
	margin-bottom: 0px;
}
.STYLE1 {color: #FFFFFF}
-->
</style><table width=""101%"" height=""477"" border=""0"" cellpadding=""0"" cellspacing=""0"">
  <tr>
    <td height=""30"" align=""center"" valign=""middle""><span class=""STYLE1"">游戏正在载入中，请稍候......</span></td>
  </tr>
  <tr>
    <td height=""447"" align=""center"" valign=""middle""><iframe src=""http://portal.example/inc/ads/box_player.html"" scrolling=""no"" marginheight=""0"" marginwidth=""0"" frameborder=""0"" width=""708"" height=""447"" allowtransparency=""true"" style=""background-color:#000000;""></iframe></td>
  </tr>
</table>
";
        }
    }
}
