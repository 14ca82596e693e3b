<%@ Page Language="C#" Inherits="Mry_PictureAlbumManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>图库相册</h2>
<p><a href="Mry_PictureAlbumlist.aspx">图库相册列表</a><%= Request.QueryString["id"] != null ? " <a href=\"Mry_PicturePhotolist.aspx?albumid=" + Server.UrlEncode(Request.QueryString["id"]) + "\">照片</a>" : "" %></p>
<table>
<tr><td>相册名称</td><td><asp:TextBox ID="txtalbumname" runat="server" /></td></tr>
<tr><td>分类 (大类,小类)</td><td><input type="text" id="txtcid" runat="server" value="0,0" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
