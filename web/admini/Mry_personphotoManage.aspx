<%@ Page Language="C#" Inherits="Mry_personphotoManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>个人相片</h3>
    <p><a href="Mry_personphotolist.aspx">返回个人相片列表</a></p>
    <table>
        <tr><td>相册ID</td><td><asp:TextBox ID="txtalbumid" runat="server" /></td></tr>
        <tr><td>会员ID</td><td><asp:TextBox ID="txtpuid" runat="server" /></td></tr>
        <tr><td>照片地址</td><td><asp:TextBox ID="txtphotourl" runat="server" /></td></tr>
        <tr><td>浏览次数</td><td><asp:TextBox ID="txtbrowsecount" runat="server" /></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="txtdescr" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>评分</td><td><asp:TextBox ID="txtgrade" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
