<%@ Page Language="C#" Inherits="PhotoList" %>
<%@ Import Namespace="System.Data" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/PersonPhotos/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>网友相册 - Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:Top ID="Top1" runat="server" />
<div id="scrollad"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Imgs) %>&amp;bcastr_link=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Navs) %>&amp;bcastr_title=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Texts) %>" /></object></div>
<div id="topusers"><h3>人气会员</h3>
<ul>
<asp:Repeater ID="rptUsers" runat="server"><ItemTemplate><li><a href="/personalbum/Default.aspx?uid=<%# Eval("puid") %>"><%# HttpUtility.HtmlEncode(Eval("nickname").ToString()) %></a> 访问 <%# Eval("visits") %> 相册 <%# Eval("albumcount") %> 照片 <%# Eval("picount") %></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<% foreach (string[] c in Utils.arrAlbumCategorys) { if (!RecommandAlbums.ContainsKey(c[0])) continue; %>
<div class="cate<%= c[0] %>"><h3><a href="/PersonPhotos/Photos.aspx?cid=<%= c[0] %>"><%= c[2] %></a></h3>
<ul>
<% foreach (DataRow r in RecommandAlbums[c[0]].Rows) { %>
<li><a href="/personalbum/PhotoList.aspx?id=<%= r["albumid"] %>&amp;uid=<%= r["puid"] %>"><img src="/uploadfiles/<%= r["picurl"] %>_200x200.jpg" alt="" /><%= HttpUtility.HtmlEncode(r["albumname"].ToString()) %></a> <a href="/personalbum/Default.aspx?uid=<%= r["puid"] %>"><%= HttpUtility.HtmlEncode(r["username"].ToString()) %></a> <%= r["photocount"] %>张</li>
<% } %>
</ul>
</div>
<% } %>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
