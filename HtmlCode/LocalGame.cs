/*
 * Builds the HTML for the local games page as two literal strings: a full page and a block for one
 * game. Both still hold the @…@ tokens listed in their summaries, because nothing here fills them.
 * The page script restores the list's scroll position and sends searches and deletions to the host
 * through window.external. The game block sends open and right-click menu requests the same way.
 * Game ids and types are written unquoted into script calls, so they become numbers, while names
 * and paths sit inside single quotes.
 */
using System;
namespace _torneVik.GameBox.HtmlCode
{
    public static class LocalGame
    {
        /// <summary>
        /// 模板变量
        /// 1.@Title@
        /// 2.@keyword@
        /// 3.@mohuchecked@
        /// 4.@flashchecked@
        /// 5.@pcchecked@
        /// 6.@Content@
        /// 7.@PageNav@
        /// </summary>
        public static string Template()
        {
            // frmOnload sets div1 to the body height minus 26, so a 500 body gives 474. It then
            // restores div1's scrollTop from the hidden pos1 field, which scrollDiv updates on
            // every scroll. An empty pos1 on a fresh load starts the list at 0, and a resize keeps
            // the current position. search() stops with an alert and focus if the keyword is
            // empty. Otherwise type is 1 for the flash radio, 2 for pc and 0 for anything else, so
            // pc sends MakeLocalGame_Center_Search(key, 2). After confirmation, deletegame calls
            // the host and then hides the element with id "div" plus the game id, for example
            // "div15".
            return @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=gb2312"" />
<title>示例游戏盒中间</title>
<link href=""css/style.css"" rel=""stylesheet"" type=""text/css"">
<link href=""css/ac.css"" rel=""stylesheet"" type=""text/css"">
<script language=""javascript"" type=""text/javascript""> 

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

//function search()
//{
//   eval(""window.external.MakeLocalGame_Center_Search('""+document.getElementById('keywords').value+""')"");
//   return;
//}
function deletegame(gametype,gameid,classid,classname,gamename)
{
    if(confirm('确定要删除此游戏吗？'))
	{
        
		window.external.DeleteLocalGame(gametype,gameid,classid,classname,gamename);

		document.getElementById(""div""+gameid).style.display = ""none"";
	}
}
function search()
{
   var key = document.getElementById(""keyword"");
   if(key.value == """")
   {
       alert(""请输入关键词！"");
   	   key.focus();
   	   return;
   }

   var type = 0;
   if(document.getElementById(""flash"").checked)
     type = 1;
   else if(document.getElementById(""pc"").checked)
     type = 2;

   
   window.external.MakeLocalGame_Center_Search(key.value,type);
   //alert(type);
}
  </script> 
</head>
<body onLoad=""frmOnload()"" onResize=""frmOnload()"">



 <div class=""small_bg"">
      <div class=""sbg_left"">
	  <span class=""sb_left""></span>
     <span class=""sb_center"">&nbsp;@Title@&nbsp;</span>
     <span class=""sb_right""></span>
	  </div>
      <div class=""sbg_right"">
	      <span class=""sbgr"">搜索本地游戏：</span>
	      <span class=""sbg_kuang""><input name=""keyword"" id=""keyword"" type=""text"" class=""mei"" value=""@keyword@""></span>
	      <span class=""sbgr3""><input name=""searchtype"" id=""mohu"" type=""radio"" value=""0"" @mohuchecked@>所有</span>
	      <span class=""sbgr3""><input name=""searchtype"" id=""flash"" type=""radio"" value=""1"" @flashchecked@>小游戏</span>
		  <span class=""sbgr3""><input name=""searchtype"" id=""pc"" type=""radio"" value=""2"" @pcchecked@>单机游戏</span>
	      <span ><a href=""javascript:search();""class=""sbgr2"">搜索</a></span>
		  <span>&nbsp;&nbsp;</span>
	  </div>
	  
	  
	  
	  
   </div>

<div id=""div1"" onscroll=""scrollDiv();"" class=""gundongtiao""> 
     <div class=""new_nei"">
	    <div class=""new1"">
		   @Content@

	 </div>
	

		<div class=""fenye"">
		  <ul class=""paginator1"">
          @PageNav@
		  </ul>
		
		
		
		</div> 
	 
	 
	</div>




</div>
<input type=""hidden"" id=""pos1"" />
</body>
</html>";
        }

        /// <summary>
        /// 模板变量
        ///1.@GameID@
        ///2.@GameNameAll@
        ///3.@GameLocalPath@
        ///4.@GamePicLocalPath@
        ///5.@GameType@
        ///6.@GameTypeCSS@
        ///7.@GameTypeText@
        ///8.@GameName@
        ///9.@GameClassName@
        ///10.@DownloadTime@
        /// </summary>
        public static string Content()
        {
            // The table switches between the an_bg and an_bg2 classes on hover. A right mouse
            // press (event.button 2) anywhere on it calls OpenLocalGameRightMenu with the id, full
            // name, local path, picture path and type. Clicking the picture calls OpenLocalGame
            // with only the id and type. @GameName@ is the shown text and @GameNameAll@ its
            // tooltip.
            return @"		    <div class=""new01"">
			  <table width=""100%"" height=""81"" border=""0"" align=""left"" cellpadding=""0"" cellspacing=""0"" class=""an_bg"" onMouseOver=""this.className='an_bg2'"" onMouseOut=""this.className='an_bg'"" onmousedown=""if(event.button == 2) window.external.OpenLocalGameRightMenu(@GameID@,'@GameNameAll@','@GameLocalPath@','@GamePicLocalPath@',@GameType@);"">
  <tr>
    <td width=""124"" rowspan=""3""><div class=""n_i""><a href=""javascript:window.external.OpenLocalGame(@GameID@,@GameType@)"" class=""l44""><img src=""@GamePicLocalPath@"" border=""0"" width=""107"" height=""67""></a>
  <div class=""@GameTypeCSS@"">@GameTypeText@</div></div></td>
    <td class=""huoyan"" title=""@GameNameAll@"">@GameName@</td>
  </tr>
  <tr>
    <td class=""putong"">分类：@GameClassName@</td>
  </tr>
  <tr>
    <td class=""putong"">下载：@DownloadTime@</td>
  </tr>
</table>

			
			</div>
			
			
			";
        }
    }
}
