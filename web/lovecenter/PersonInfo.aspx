<%@ Page Language="C#" Inherits="lovecenter_PersonInfo" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %></h3>
    <table>
        <tr><td>订婚日期</td><td><asp:TextBox ID="txtengagementdate" runat="server" /> (yyyy-MM-dd)</td></tr>
        <tr><td>结婚日期</td><td><asp:TextBox ID="txtmarrydate" runat="server" /> (yyyy-MM-dd)</td></tr>
        <tr><td>头像</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><% if (!string.IsNullOrEmpty(_Mry_personuserDetails.face)) { %> <a id="face" href="/uploadfiles/<%= _Mry_personuserDetails.face %>">当前头像</a><% } %></td></tr>
    </table>
    <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
    <p><a href="PersonPlans.aspx?type=1">订婚计划</a> <a href="PersonPlans.aspx?type=2">结婚计划</a></p>
</asp:Content>
