<%@ Page Language="C#" Inherits="Mry_businessreserveManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家预约</h3>
    <p><a href="Mry_businessreservelist.aspx">返回商家预约列表</a></p>
    <table>
        <tr><td>商家ID</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
        <tr><td>论坛用户ID</td><td><asp:TextBox ID="txtbbsuid" runat="server" /></td></tr>
        <tr><td>预约人</td><td><asp:TextBox ID="txtpostname" runat="server" /></td></tr>
        <tr><td>预约日期</td><td><asp:TextBox ID="txtreservedate" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="txttel" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtmemo" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>提交时间</td><td><asp:TextBox ID="txtpostdate" runat="server" /></td></tr>
        <tr><td>IP</td><td><asp:TextBox ID="txtip" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
