<%@ Page Language="C#" Inherits="lovecenter_BusinessActivityManage" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %><%= PageTitle %></h3>
    <p><a href="BusinessActivityList.aspx">返回活动列表</a></p>
    <table>
        <tr><td>活动名称</td><td><asp:TextBox ID="txtactivityname" runat="server" /></td></tr>
        <tr><td>开始日期</td><td><asp:TextBox ID="txtstartdate" runat="server" /> (yyyy-MM-dd)</td></tr>
        <tr><td>结束日期</td><td><asp:TextBox ID="txtenddate" runat="server" /> (不超过1个月)</td></tr>
        <tr><td>活动介绍</td><td><textarea id="txtdescrfile" runat="server" rows="8" cols="60"></textarea></td></tr>
        <tr><td>活动图片</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><% if (!string.IsNullOrEmpty(_Mry_businessactivityDetails.picurl)) { %> <a id="pic" href="/uploadfiles/<%= _Mry_businessactivityDetails.picurl %>">当前图片</a><% } %></td></tr>
    </table>
    <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
</asp:Content>
