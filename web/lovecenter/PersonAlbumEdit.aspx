<%@ Page Language="C#" Inherits="lovecenter_PersonAlbumEdit" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新建" : "修改" %>个人相册</h2>
<p><a href="Album.aspx">返回相册列表</a></p>
<table>
<tr><td>相册名称</td><td><asp:TextBox ID="txtalbumname" runat="server" MaxLength="100" /></td></tr>
<tr><td>分类</td><td><asp:HiddenField ID="hidCid" runat="server" /><select id="selCid" onchange="document.getElementById('<%= hidCid.ClientID %>').value=this.value"><option value="">请选择</option>
<% foreach (string[] c in Utils.arrAlbumCategorys) { %><option value="<%= c[0] %>"<%= Utils.GetLastId(hidCid.Value) == c[0] ? " selected=\"selected\"" : "" %>><%= c[2] %></option><% } %></select></td></tr>
<tr><td>新娘</td><td><asp:TextBox ID="txtbride" runat="server" MaxLength="50" /></td></tr>
<tr><td>新郎</td><td><asp:TextBox ID="txtbridegroom" runat="server" MaxLength="50" /></td></tr>
<tr><td>订婚日期</td><td><asp:TextBox ID="txtengagementdate" runat="server" /> (yyyy-MM-dd)</td></tr>
<tr><td>结婚日期</td><td><asp:TextBox ID="txtmarrydate" runat="server" /> (yyyy-MM-dd)</td></tr>
<tr><td>婚纱摄影公司</td><td><asp:TextBox ID="txtphotographcom" runat="server" MaxLength="100" /></td></tr>
<tr><td>摄影师</td><td><asp:TextBox ID="txtcameraman" runat="server" MaxLength="50" /></td></tr>
<tr><td>相册描述</td><td><asp:TextBox ID="txtdescr" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>是否公开</td><td><asp:DropDownList ID="ddlDisp" runat="server"><asp:ListItem Value="True" Text="公开" /><asp:ListItem Value="False" Text="不公开" /></asp:DropDownList></td></tr>
</table>
<p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
</asp:Content>
