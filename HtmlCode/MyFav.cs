/*
 * Builds the HTML for two favourites pages, one for flash games and one for PC games. Each page is
 * a template plus a per-game cell, and all strings still hold the @…@ tokens from their summaries.
 * The template's @Content@ sits inside a single tr, so each favourite adds one more td to that
 * row. Both pages keep div1's scroll position in a hidden pos1 field, and a header tab calls
 * OpenFavStart to switch to the other page. The PC page also polls the host every second and moves
 * each game's cell between the download, progress, installing and start views.
 */
using System;
namespace _torneVik.GameBox.HtmlCode
{
    /// <summary>
    /// The number 1 goes with the flash list and 2 with the PC list throughout. The flash page's
    /// tab calls OpenFavStart(2), and the PC page's tab calls OpenFavStart(1). The right-click menu
    /// call ends with 1 in FlashContent and 2 in PCContent.
    /// </summary>
    public static class MyFav
    {
        /// <summary>
        /// 模板变量
        /// 1.@FavCount@
        /// 2.@Content@
        /// </summary>
        public static string FlashTemplate()
        {
            // @FavCount@ appears only in the header's count text. onselectstart returning false
            // blocks text selection on the page. frmOnload and scrollDiv work as on the local
            // games page: div1 gets the body height minus 26, and its scrollTop comes back from
            // pos1 after load or resize.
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
	   <!--标题开始 -->
	
     <table width=""100%"" border=""0"" style=""BACKGROUND: #515151"" height=23 cellSpacing=0 cellPadding=0"">
        <tr>
         <td width=""99""><div class=""top01"">&nbsp;&nbsp;&nbsp;我收藏的小游戏</div></td>
          <td width=""78""><div class=""top02""><a href=""javascript:window.external.OpenFavStart(2);"" class=""baise"">&nbsp;&nbsp;&nbsp;我收藏的单机游戏</a></div></td>
    
           <td><span class=""huise1"">&nbsp;&nbsp;您共收藏了@FavCount@个小游戏</span></td>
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

        /// <summary>
        /// 模板变量
        /// 1.@GameID@
        /// 2.@GameName@
        /// 3.@GameClassID@
        /// 4.@GameClassName@
        /// 5.@GameUrl@
        /// 6.@GamePicUrl@
        /// 7.@GameNameCut@
        /// 8.@CTime@
        /// </summary>
        public static string FlashContent()
        {
            // A right mouse press calls OpenMyFavRightMenu with the id and class id unquoted, the
            // name, url and picture quoted, and 1 as the last argument. Both the picture and the
            // shortened name @GameNameCut@ call StartPlayerWeb2 with all six values quoted,
            // including the id. So the host gets the id as text in that call but as a number in
            // the menu call. The full @GameName@ is the link tooltip, and @CTime@ is shown under a
            // fixed label.
            return @"<td height=""97"">
	   <table width=""100%"" height=""97"" border=""0"" class=""an_bg"" onMouseOver=""this.className='an_bg2'"" onMouseOut=""this.className='an_bg'"" onmousedown=""if(event.button == 2) window.external.OpenMyFavRightMenu(@GameID@,'@GameName@',@GameClassID@,'@GameUrl@','@GamePicUrl@',1);"">
  <tr>
    <td width=""106"" rowspan=""4"" align=""left""><a href=""javascript:window.external.StartPlayerWeb2('@GameID@','@GameName@','@GameClassID@','@GameClassName@','@GameUrl@','@GamePicUrl@')"" class=""l44"" title=""点击开始游戏""><img src=""@GamePicUrl@"" border=""0""width=""100"" height=""75""></a></td>
    <td align=""left""><a href=""javascript:window.external.StartPlayerWeb2('@GameID@','@GameName@','@GameClassID@','@GameClassName@','@GameUrl@','@GamePicUrl@')"" class=""huise"" title=""@GameName@"">@GameNameCut@</a></td>
  </tr>
  
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">分类：<span class=""red"">@GameClassName@</span></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top""><a href=""#"">收藏时间：</a></td>
  </tr>
  <tr>
    <td align=""left"" valign=""middle""><a href=""#"">@CTime@</a></td>
  </tr>
</table>
</td>";
        }

        /// <summary>
        /// 模板变量
        /// 1.@GameIDList@
        /// 2.@FavCount@
        /// 3.@Content@
        /// </summary>
        public static string PCTemplate()
        {
            // @GameIDList@ is written as array arguments, so "3,7" gives [3,7], and an empty value
            // leaves both loops with nothing to do. One millisecond after load, checkIsDownload
            // asks PCIsDownlaod about each id and shows either the start or the download button.
            // Every second, checkState splits PCDownState(id) on "|" into speed, progress, state
            // and install flag. For example, "120k|45|Running|False" sets the bar to 45% and the
            // speed text to "120k/s". Stop keeps the progress and shows a paused label, and Idle
            // resets it to 0%. Completed shows start only if the flag is the string "True",
            // otherwise the installing view. Error, unknown states and replies without a third
            // field change nothing.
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

function deltask(gameid)
{
   if(confirm('确定要取消下载吗？'))
   {
      window.external.PCTaskSet(gameid,""delete"");
      
       document.getElementById(""button_startgame_""+gameid).style.display = ""none"";
       document.getElementById(""button_down_""+gameid).style.display = """";//显示下载按钮
       document.getElementById(""install_""+gameid).style.display = ""none"";
       document.getElementById(""downloading_""+gameid).style.display = ""none"";
   }
}
</script>
</head>
<body  onLoad=""frmOnload()"" onResize=""frmOnload()"" onselectstart=""return false"">
 <div class=""big""> 
	   <!--标题开始 -->
	
     <table width=""100%"" border=""0"" style=""BACKGROUND: #515151"" height=23 cellSpacing=0 cellPadding=0"">
        <tr>
         <td width=""99""><div class=""top03""><a href=""javascript:window.external.OpenFavStart(1);"" class=""baise"">&nbsp;&nbsp;&nbsp;我收藏的小游戏</a></div></td>
          <td width=""78""><div class=""top04"">&nbsp;&nbsp;&nbsp;我收藏的单机游戏</div></td>
    
           <td><span class=""huise1"">&nbsp;&nbsp;您共收藏了@FavCount@个单机游戏</span></td>
     </tr>
    </table>

     </div>

      <!--滚动条的位置-->
  <div id=""div1"" onscroll=""scrollDiv();"" class=""gundongtiao""> 
      
	  
	   <div class=""big-content2"">
	       
	  <table width=""100%""  border=""0"" align=""left"" cellpadding=""0"" cellspacing=""0"">
  <tr>
   @Content@
  </tr>
</table>

	  
	  
	  
	  
       </div>




 </div>
<input type=""hidden"" id=""pos1"" />
</body>
</html>
<script language=""javascript"" type=""text/javascript"">
function OpenTag()
{
    var openDiv = document.getElementById(""alltaglist"");
    var openTxt = document.getElementById(""OpenTxt"");
    var openImg = document.getElementById(""OpenImg"");
    if(openDiv.style.display == ""none""){
        openDiv.style.display = """";
        openTxt.innerHTML = ""隐藏"";
        OpenImg.src = ""/Template/Class/images/zhankai.jpg"";
    }else{
        openDiv.style.display = ""none"";
        openTxt.innerHTML = ""展开"";
        OpenImg.src = ""/Template/Class/images/yincang.jpg""; 
    }
    
    document.all[document.all.length-1].scrollIntoView();//滚动到底部
}
</script>
</div>
</div>
</div>

<input type=""hidden"" id=""pos1"" />





  <!--统计-->
<div style=""display:none""><script src=""http://s9.cnzz.com/stat.php?id=SITE_ID&web_id=SITE_ID"" language=""JavaScript""></script></div>


<div id=""aa""></div>

</body>
</html>
<script language=""javascript"" type=""text/javascript"">
var gameidList = new Array(@GameIDList@);
setTimeout(""checkIsDownload()"", 1); 



function checkIsDownload()
{
    var gameID;
    for(x in gameidList)
    {
       gameID = gameidList[x];
       if(checkDown(gameID)){
           document.getElementById(""button_startgame_""+gameID).style.display = """";
           document.getElementById(""button_down_""+gameID).style.display = ""none"";
       }else{
           document.getElementById(""button_startgame_""+gameID).style.display = ""none"";
           document.getElementById(""button_down_""+gameID).style.display = """";
       }
    }
}

function checkDown(gameID)
{
    return window.external.PCIsDownlaod(gameID);
}






setInterval(""checkState()"",1000);
function checkState()
{
    var gameid;
    var arrState = new Array();
    for(x in gameidList)
    {
        gameid = gameidList[x];
        
        arrState = window.external.PCDownState(gameid).split(""|"");
        
        SetStateDocument(gameid,arrState[0],arrState[1],arrState[2],arrState[3]);
    }
}


function SetStateDocument(gameid,speed,progressBar,stateStr,isInstall)
{
   if(stateStr == undefined) return;
   
   
   
   switch(stateStr)
   {
       case ""Stop""://已停止
           document.getElementById(""button_startgame_""+gameid).style.display = ""none"";
           document.getElementById(""button_down_""+gameid).style.display = ""none"";
           document.getElementById(""install_""+gameid).style.display = ""none"";
           document.getElementById(""downloading_""+gameid).style.display = """";//显示正在下载
           
           
           
            GetDocument(""pbarDiv_""+gameid).style.width = progressBar+""%"";
           GetDocument(""loadtext_""+gameid).innerText = progressBar+""%"";
           GetDocument(""speedText_""+gameid).innerText = ""已暂停..."";
       break;
       
       case ""Running""://已启动
       
       //alert(stateStr);
       //alert(gameid);
           document.getElementById(""button_startgame_""+gameid).style.display = ""none"";
           document.getElementById(""button_down_""+gameid).style.display = ""none"";
           document.getElementById(""install_""+gameid).style.display = ""none"";
           document.getElementById(""downloading_""+gameid).style.display = """";//显示正在下载
           
           
           
           GetDocument(""pbarDiv_""+gameid).style.width = progressBar+""%"";
           GetDocument(""loadtext_""+gameid).innerText = progressBar+""%"";
           GetDocument(""speedText_""+gameid).innerText = speed+""/s"";
       break;
       
       case ""Idle""://等待下载
           document.getElementById(""button_startgame_""+gameid).style.display = ""none"";
           document.getElementById(""button_down_""+gameid).style.display = ""none"";
           document.getElementById(""install_""+gameid).style.display = ""none"";
           document.getElementById(""downloading_""+gameid).style.display = """";//显示正在下载
           
           
           
           GetDocument(""pbarDiv_""+gameid).style.width = ""0%"";
           GetDocument(""loadtext_""+gameid).innerText = ""0%"";
           GetDocument(""speedText_""+gameid).innerText = ""等待..."";
       break;
       
       case ""Completed""://下载已完成
         if(isInstall == ""True""){
           document.getElementById(""button_startgame_""+gameid).style.display = """";//安装成功
           document.getElementById(""button_down_""+gameid).style.display = ""none"";
           document.getElementById(""downloading_""+gameid).style.display = ""none"";
           document.getElementById(""install_""+gameid).style.display = ""none"";
         }else{
           document.getElementById(""button_startgame_""+gameid).style.display = ""none"";
           document.getElementById(""button_down_""+gameid).style.display = ""none"";
           document.getElementById(""downloading_""+gameid).style.display = ""none"";
           document.getElementById(""install_""+gameid).style.display = """";//显示正在安装
         }
       break;
       
       case ""Error""://下载失败
       break;
   }
}

function GetDocument(obj)
{
    return document.getElementById(obj);
}

</script>";
        }

        /// <summary>
        /// 模板变量
        /// 1.@GameID@
        /// 2.@GameName@
        /// 3.@GameClassID@
        /// 4.@GameClassName@
        /// 5.@GameUrl@
        /// 6.@GamePicUrl@
        /// 7.@GameNameCut2@
        /// 8.@CTime@
        /// </summary>
        public static string PCContent()
        {
            // Every element id ends in @GameID@, and the template's scripts look these up by
            // prefix plus id. The prefixes are "button_down_", "button_startgame_",
            // "downloading_", "install_", "pbarDiv_", "loadtext_" and "speedText_". So this value
            // must match the id in @GameIDList@, or the cell never updates. All four state spans
            // start hidden. Any state that reveals the progress span first overwrites the 51% and
            // 12%. The small icons call PCTaskSet with "start" or "stop", and cancel runs deltask.
            // After confirmation, deltask sends "delete" and resets the cell to the download
            // button.
            return @" <td height=""100"">
	 <table width=""428"" border=""0"" align=""left"" cellpadding=""0"" cellspacing=""0"" class=""pcan_bg"" onMouseOver=""this.className='pcan_bg2'"" onMouseOut=""this.className='pcan_bg'"" onmousedown=""if(event.button == 2) window.external.OpenMyFavRightMenu(@GameID@,'@GameName@',@GameClassID@,'@GameUrl@','@GamePicUrl@',2);"">
  <tr>
    <td width=""160"" rowspan=""4""><a href=""javascript:window.external.OpenIntro(@GameID@,'@GameName@',@GameClassID@,2,'@GameUrl@','@GamePicUrl@')"" class=""l4"" title=""点击查看《@GameName@》的介绍""><img src=""@GamePicUrl@"" border=""0""width=""144"" height=""81""></a></td>
    <td align=""left""><a href=""javascript:window.external.OpenIntro(@GameID@,'@GameName@',@GameClassID@,2,'@GameUrl@','@GamePicUrl@')"" class=""huise"" title=""点击查看《@GameName@》的介绍"">@GameNameCut2@</a></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top"" class=""putong"">分类：<span class=""red"">@GameClassName@</span></td>
  </tr>
  <tr>
    <td align=""left"" valign=""top""><a href=""#"">@CTime@</span></a></td>
  </tr>
  <tr>
    <td align=""left"" valign=""middle"">
	<!--下载-->
	<span id=""button_down_@GameID@"" style=""display:none""><a href=""javascript:window.external.PCGameDownload(@GameID@,'@GameName@','@GameUrl@','@GamePicUrl@')"" class=""down"">下载</a></span>
	<!--开始玩-->
	<span id=""button_startgame_@GameID@"" style=""display:none""><a href=""javascript:window.external.PCRunGame(@GameID@)"" class=""begin"">开始玩</a></span>
	
	<!--进度条-->
	<span id=""downloading_@GameID@"" style=""display:none""><div class=""loadingdiv""><div class=""loadingbar""><div id=""pbarDiv_@GameID@"" style=""width: 51%;"" class=""pbar""></div><div id=""loadtext_@GameID@"" class=""loadtext"">12%</div></div></div><div class=""loadingwen""><span class=""dy"" id=""speedText_@GameID@"">0k/s</span><span class=""yyt"">&nbsp
	<a href=""javascript:window.external.PCTaskSet(@GameID@,'start')""><img alt=""开始"" src=""images/01.png"" width=""10"" height=""10""></a>&nbsp;
	<a href=""javascript:window.external.PCTaskSet(@GameID@,'stop')""><img alt=""暂停"" src=""images/02.png""width=""10"" height=""10""></a>&nbsp;
	<a href=""javascript:deltask(@GameID@)""><img alt=""取消任务"" src=""images/03.png"" width=""10"" height=""10""></a></span></div></span>
	<!--正在安装-->
	<span id=""install_@GameID@"" style=""display:none"" class=""tewleve"">正在安装......</span>
	
	</td>
  </tr>
</table>
</td>";
        }
    }
}
