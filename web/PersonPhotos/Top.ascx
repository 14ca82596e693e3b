<%@ Control Language="C#" Inherits="PersonPhotos_Top" %>
<div id="photostop">
<a href="/PersonPhotos/Default.aspx">网友相册</a>
<% foreach (string[] c in Utils.arrAlbumCategorys) { %>
<a href="/PersonPhotos/Photos.aspx?cid=<%= c[0] %>"><%= c[2] %></a>(<%= totals.ContainsKey(c[0]) ? totals[c[0]] : "0" %>)
<% } %>
<asp:Panel ID="pnl" runat="server">
<asp:TextBox ID="txtSearchTextbox" runat="server" />
<asp:LinkButton ID="btnSearch" runat="server" Text="搜索相册" OnClick="btnSearch_Click" />
</asp:Panel>
</div>
