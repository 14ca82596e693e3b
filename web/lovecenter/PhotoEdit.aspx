<%@ Page Language="C#" Inherits="lovecenter_PhotoEdit" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>修改照片</h2>
<% if (photoDetails != null) { %>
<p><img src="/uploadfiles/<%= photoDetails.photourl %>_640x480.jpg" alt="" /></p>
<p><a href="Photos.aspx?albumid=<%= photoDetails.albumid %>">返回相册</a></p>
<% } %>
<p>相册：<asp:DropDownList ID="ddlPhotoAlbums" runat="server" DataTextField="albumname" DataValueField="albumid" /></p>
<p>说明：<asp:TextBox ID="txtdescr" runat="server" MaxLength="500" /></p>
<p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" />
<asp:Button ID="btnSetSurface" runat="server" Text="设为封面" OnClick="btnSetSurface_Click" />
<asp:Button ID="btnDelete" runat="server" Text="删除照片" OnClick="btnDelete_Click" /></p>
</asp:Content>
