<%@ Page Language="C#" Inherits="lovecenter_PhotoUpload" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="上传照片" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>上传照片</h2>
<p>相册：<asp:DropDownList ID="ddlPhotoAlbums" runat="server" DataTextField="albumname" DataValueField="albumid" /> <a href="PersonAlbumEdit.aspx">新建相册</a></p>
<p>照片(jpg、gif、png、bmp)：</p>
<p><asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload2" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload3" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload4" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload5" runat="server" /></p>
<p><asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btnUpload_Click" /></p>
</asp:Content>
