<%@ Page Language="C#" Inherits="Mry_businessalbumManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家相册</h2>
<p><a href="Mry_businessalbumlist.aspx">商家相册列表</a></p>
<table>
<tr><td>商家编号</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
<tr><td>相册名称</td><td><asp:TextBox ID="txtalbumname" runat="server" /></td></tr>
<tr><td>封面图片</td><td><asp:TextBox ID="txtthumbnailurl" runat="server" /></td></tr>
<tr><td>照片数</td><td><asp:TextBox ID="txtphotocount" runat="server" Text="0" /></td></tr>
<tr><td>分类</td><td><asp:TextBox ID="txtcid" runat="server" Text="0" /></td></tr>
<tr><td>等级</td><td><asp:TextBox ID="txtgrade" runat="server" Text="0" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
<% if (IsPostBack) { %><p>已保存。 <a href="Mry_businessalbumlist.aspx">返回列表</a></p><% } %>
</asp:Content>
