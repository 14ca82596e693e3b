<%@ Page Language="C#" Inherits="PersonPhotos_Photos" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/PersonPhotos/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title><%= CateName == "" ? "网友相册" : CateName %> - Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:Top ID="Top1" runat="server" />
<div id="path"><a href="/PersonPhotos/Default.aspx">网友相册</a> &gt; <%= CateName == "" ? "全部相册" : CateName %><% if (Request.QueryString["keywords"] != null) { %> &gt; 搜索“<%= HttpUtility.HtmlEncode(Request.QueryString["keywords"]) %>”<% } %></div>
<div id="albums">
<p>共 <%= RecordCount %> 个相册</p>
<% if (RecordCount == 0) { %><p class="empty">没有找到相关相册</p><% } %>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li class="album"><a href="/personalbum/PhotoList.aspx?id=<%# Eval("albumid") %>&amp;uid=<%# Eval("puid") %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <a href="/personalbum/Default.aspx?uid=<%# Eval("puid") %>"><%# HttpUtility.HtmlEncode(Eval("username").ToString()) %></a> <%# Eval("photocount") %>张 浏览<%# Eval("clicks") %> <%# Eval("createdate", "{0:yyyy-MM-dd}") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</div>
<div id="abouts">
<asp:Repeater ID="rptAbouts" runat="server"><HeaderTemplate><h3>热门相册</h3><ul></HeaderTemplate><ItemTemplate><li><a href="/personalbum/PhotoList.aspx?id=<%# Eval("albumid") %>&amp;uid=<%# Eval("puid") %>"><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <%# Eval("photocount") %>张</li>
</ItemTemplate><FooterTemplate></ul></FooterTemplate></asp:Repeater>
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
