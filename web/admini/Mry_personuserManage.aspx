<%@ Page Language="C#" Inherits="Mry_personuserManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>个人用户</h3>
    <p><a href="Mry_personuserlist.aspx">返回个人用户列表</a></p>
    <table>
        <tr><td>论坛用户ID</td><td><asp:TextBox ID="txtbbsuid" runat="server" /></td></tr>
        <tr><td>订婚日期</td><td><asp:TextBox ID="txtengagementdate" runat="server" /></td></tr>
        <tr><td>结婚日期</td><td><asp:TextBox ID="txtmarrydate" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
