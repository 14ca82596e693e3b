<%@ Page Language="C#" Inherits="admin_Default" MasterPageFile="~/admini/Admin_MasterPage.master" Title="管理首页" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>欢迎使用管理后台</h3>
    <p>请从左侧菜单选择要管理的内容。</p>
</asp:Content>
