<%@ Page Language="C#" Inherits="Mry_personalbumManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>个人相册</h3>
    <p><a href="Mry_personalbumlist.aspx">返回个人相册列表</a></p>
    <table>
        <tr><td>会员ID</td><td><asp:TextBox ID="txtpuid" runat="server" /></td></tr>
        <tr><td>分类ID</td><td><asp:TextBox ID="txtcid" runat="server" /></td></tr>
        <tr><td>相册名称</td><td><asp:TextBox ID="txtalbumname" runat="server" /></td></tr>
        <tr><td>新娘</td><td><asp:TextBox ID="txtbride" runat="server" /></td></tr>
        <tr><td>新郎</td><td><asp:TextBox ID="txtbridegroom" runat="server" /></td></tr>
        <tr><td>订婚日期</td><td><asp:TextBox ID="txtengagementdate" runat="server" /></td></tr>
        <tr><td>结婚日期</td><td><asp:TextBox ID="txtmarrydate" runat="server" /></td></tr>
        <tr><td>摄影公司</td><td><asp:TextBox ID="txtphotographcom" runat="server" /></td></tr>
        <tr><td>摄影师</td><td><asp:TextBox ID="txtcameraman" runat="server" /></td></tr>
        <tr><td>封面地址</td><td><asp:TextBox ID="txtpicurl" runat="server" /></td></tr>
        <tr><td>描述</td><td><asp:TextBox ID="txtdescr" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>创建日期</td><td><asp:TextBox ID="txtcreatedate" runat="server" /></td></tr>
        <tr><td>照片数</td><td><asp:TextBox ID="txtphotocount" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
