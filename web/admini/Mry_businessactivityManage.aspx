<%@ Page Language="C#" Inherits="Mry_businessactivityManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家活动</h3>
    <p><a href="Mry_businessactivitylist.aspx">返回商家活动列表</a></p>
    <table>
        <tr><td>商家ID</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
        <tr><td>活动名称</td><td><asp:TextBox ID="txtactivityname" runat="server" /></td></tr>
        <tr><td>开始日期</td><td><asp:TextBox ID="txtstartdate" runat="server" /></td></tr>
        <tr><td>结束日期</td><td><asp:TextBox ID="txtenddate" runat="server" /></td></tr>
        <tr><td>描述数据文件</td><td><asp:TextBox ID="txtdescr" runat="server" /></td></tr>
        <tr><td>图片地址</td><td><asp:TextBox ID="txtpicurl" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
