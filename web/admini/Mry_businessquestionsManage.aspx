<%@ Page Language="C#" Inherits="Mry_businessquestionsManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家咨询</h3>
    <p><a href="Mry_businessquestionslist.aspx">返回商家咨询列表</a></p>
    <table>
        <tr><td>商家ID</td><td><asp:TextBox ID="txtbuid" runat="server" /></td></tr>
        <tr><td>论坛用户ID</td><td><asp:TextBox ID="txtbbsuid" runat="server" /></td></tr>
        <tr><td>提问人</td><td><asp:TextBox ID="txtpostuname" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="txttel" runat="server" /></td></tr>
        <tr><td>QQ</td><td><asp:TextBox ID="txtqq" runat="server" /></td></tr>
        <tr><td>Email</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
        <tr><td>MSN</td><td><asp:TextBox ID="txtmsn" runat="server" /></td></tr>
        <tr><td>内容</td><td><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>IP</td><td><asp:TextBox ID="txtip" runat="server" /></td></tr>
        <tr><td>提问时间</td><td><asp:TextBox ID="txtpostdate" runat="server" /></td></tr>
        <tr><td>商家回复</td><td><asp:TextBox ID="txtask" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
