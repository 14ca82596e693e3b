<%@ Page Language="C#" Inherits="lovecenter_BusinessCouponManage" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %><%= PageTitle %></h3>
    <p><a href="BusinessCouponList.aspx">返回优惠券列表</a></p>
    <table>
        <tr><td>标题</td><td><asp:TextBox ID="txttitle" runat="server" /></td></tr>
        <tr><td>开始日期</td><td><asp:TextBox ID="txtstartdate" runat="server" /> (yyyy-MM-dd)</td></tr>
        <tr><td>结束日期</td><td><asp:TextBox ID="txtenddate" runat="server" /> (yyyy-MM-dd)</td></tr>
        <tr><td>启用</td><td><asp:CheckBox ID="chkenabled" runat="server" /></td></tr>
        <tr><td>优惠券图片</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><% if (!string.IsNullOrEmpty(_Mry_businesscouponDetails.picurl)) { %> <a id="pic" href="/uploadfiles/<%= _Mry_businesscouponDetails.picurl %>">当前图片</a><% } %></td></tr>
    </table>
    <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
</asp:Content>
