<%@ Page Language="C#" Inherits="Mry_businessphotoManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家相册图片</h2>
<p><a href="Mry_businessphotolist.aspx">商家相册图片列表</a></p>
<table>
<tr><td>相册编号</td><td><asp:TextBox ID="txtalbumid" runat="server" /></td></tr>
<tr><td>商家编号</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
<tr><td>浏览次数</td><td><asp:TextBox ID="txtbrowsecount" runat="server" Text="0" /></td></tr>
<tr><td>图片地址</td><td><asp:TextBox ID="txtpicurl" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:TextBox ID="txtdescr" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
