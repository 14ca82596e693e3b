<%@ Page Language="C#" Inherits="picturelibs_List" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Left.ascx" TagName="Left" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>图库 - Marry 婚嫁网</title></head>
<body>
<form id="form2" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:Top ID="Top1" runat="server" />
<uc1:Left ID="Left1" runat="server" />
<div id="path"><a href="/picturelibs/Default.aspx">图库</a> &gt; <% if (Request.QueryString["keywords"] != null) { %>搜索“<%= HttpUtility.HtmlEncode(Request.QueryString["keywords"]) %>”<% } else { %><%= Utils.GetArrText(Utils.arrAlbumCategorys, cid, 0, 2) %><% } %></div>
<div id="albums">
<p>共 <%= RecordCount %> 个图集</p>
<% if (RecordCount == 0) { %><p class="empty">没有找到相关图集</p><% } %>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li class="album"><a href="/picturelibs/Photo.aspx?albumid=<%# Eval("albumid") %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <a href="/vip/<%# Eval("buid") %>/"><%# HttpUtility.HtmlEncode(Eval("companyname").ToString()) %></a> <%# Eval("photocount") %>张</li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
