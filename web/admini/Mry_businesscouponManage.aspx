<%@ Page Language="C#" Inherits="Mry_businesscouponManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家电子优惠券</h3>
    <p><a href="Mry_businesscouponlist.aspx">返回商家电子优惠券列表</a></p>
    <table>
        <tr><td>商家ID</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
        <tr><td>开始日期</td><td><asp:TextBox ID="txtstartdate" runat="server" /></td></tr>
        <tr><td>结束日期</td><td><asp:TextBox ID="txtenddate" runat="server" /></td></tr>
        <tr><td>标题</td><td><asp:TextBox ID="txttitle" runat="server" /></td></tr>
        <tr><td>图片地址</td><td><asp:TextBox ID="txtpicurl" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
