<%@ Page Language="C#" Inherits="Mry_PicturePhotoManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>图库照片</h2>
<p><a href="Mry_PicturePhotolist.aspx<%= Request.QueryString["albumid"] != null ? "?albumid=" + Server.UrlEncode(Request.QueryString["albumid"]) : "" %>">图库照片列表</a>
<%= Request.QueryString["id"] == null && _Mry_picturealbumDetails != null ? "相册: " + Server.HtmlEncode(_Mry_picturealbumDetails.albumname) : "" %></p>
<table>
<tr><td>照片名称</td><td><asp:TextBox ID="txtpicname" runat="server" /></td></tr>
<tr><td>照片</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><%= _Mry_PicturePhotoDetails != null && !string.IsNullOrEmpty(_Mry_PicturePhotoDetails.picurl) ? " <a href=\"/uploadfiles/" + _Mry_PicturePhotoDetails.picurl + "_100x100.jpg\">" + _Mry_PicturePhotoDetails.picurl + "</a>" : "" %></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
