<%@ Page Language="C#" Inherits="lovecenter_Photos" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="相册照片" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<% if (AlbumDetails != null) { %>
<h2>相册：<span id="albumname"><%= HttpUtility.HtmlEncode(AlbumDetails.albumname) %></span>（<span id="photocount"><%= AlbumDetails.photocount %></span> 张）</h2>
<p><a href="PhotoUpload.aspx?albumid=<%= AlbumDetails.albumid %>">上传照片</a> <a href="PersonAlbumEdit.aspx?id=<%= AlbumDetails.albumid %>">修改相册</a> <a href="Album.aspx">返回相册列表</a></p>
<% } else { %>
<h2>相册照片</h2>
<p><a href="Album.aspx">返回相册列表</a></p>
<% } %>
<table>
<tr><th>照片</th><th>说明</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand"><ItemTemplate>
<tr><td><a href="/uploadfiles/<%# Eval("photourl") %>"><img src="/uploadfiles/<%# Eval("photourl") %>_200x200.jpg" alt="" /></a></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("descr"))) %></td>
<td><a href="PhotoEdit.aspx?id=<%# Eval("photoid") %>">修改</a> <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("photoid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</asp:Content>
