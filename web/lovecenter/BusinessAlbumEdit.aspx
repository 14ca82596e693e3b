<%@ Page Language="C#" Inherits="lovecenter_BusinessAlbumEdit" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= string.IsNullOrEmpty(Request.QueryString["id"]) ? "新建" : "修改" %>商家相册</h2>
<p><a href="Album.aspx">返回相册列表</a></p>
<table>
<tr><td>相册名称</td><td><asp:TextBox ID="txtalbumname" runat="server" MaxLength="100" /></td></tr>
<tr><td>分类</td><td><asp:HiddenField ID="hidCid" runat="server" /><select id="selCid" onchange="document.getElementById('<%= hidCid.ClientID %>').value=this.value"><option value="">请选择</option>
<% foreach (string[] c in Utils.arrAlbumCategorys) { %><option value="<%= c[0] %>"<%= Utils.GetLastId(hidCid.Value) == c[0] ? " selected=\"selected\"" : "" %>><%= c[2] %></option><% } %></select></td></tr>
</table>
<p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
</asp:Content>
