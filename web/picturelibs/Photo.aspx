<%@ Page Language="C#" Inherits="picturelibs_Photo" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Left.ascx" TagName="Left" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title><%= HttpUtility.HtmlEncode(albumDetail.albumname) %> - 图库 - Marry 婚嫁网</title></head>
<body>
<form id="form2" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:Top ID="Top1" runat="server" />
<uc1:Left ID="Left1" runat="server" />
<div id="path"><a href="/picturelibs/Default.aspx">图库</a> &gt; <a href="/picturelibs/List.aspx?cid=<%= albumDetail.cid %>"><%= Utils.GetArrText(Utils.arrAlbumCategorys, albumDetail.cid.ToString(), 0, 2) %></a> &gt; <%= HttpUtility.HtmlEncode(albumDetail.albumname) %></div>
<div id="photo">
<h1><%= HttpUtility.HtmlEncode(albumDetail.albumname) %></h1>
<% if (detail.photoid > 0) { %>
<p>商家：<a href="/vip/<%= detail.buid %>/"><%= HttpUtility.HtmlEncode(companyName) %></a> 第 <%= PageIndex %>/<%= RecordCount %> 张 浏览 <%= detail.browsecount + 1 %> 次</p>
<a href="/uploadfiles/<%= detail.photourl %>"><img src="/uploadfiles/<%= detail.photourl %>_640x480.jpg" alt="<%= HttpUtility.HtmlAttributeEncode(detail.descr) %>" /></a>
<p class="descr"><%= HttpUtility.HtmlEncode(detail.descr) %></p>
<p><% if (PageIndex > 1) { %><a href="/picturelibs/Photo.aspx?albumid=<%= detail.albumid %>&amp;page=<%= PageIndex - 1 %>">上一张</a><% } %>
<% if (PageIndex < RecordCount) { %><a href="/picturelibs/Photo.aspx?albumid=<%= detail.albumid %>&amp;page=<%= PageIndex + 1 %>">下一张</a><% } %></p>
<% } else { %><p class="empty">该图集还没有照片</p><% } %>
</div>
<div id="abouts"><h3>同类图集</h3>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li><a href="/picturelibs/Photo.aspx?albumid=<%# Eval("albumid") %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <%# Eval("photocount") %>张</li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
