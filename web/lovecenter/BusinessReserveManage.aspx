<%@ Page Language="C#" Inherits="lovecenter_BusinessReserveManage" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %></h3>
    <p><a href="BusinessReserveList.aspx">返回预约列表</a></p>
    <table id="reserve">
        <tr><td>预约人</td><td><%= HttpUtility.HtmlEncode(_Mry_businessreserveDetails.postname) %></td></tr>
        <tr><td>电话</td><td><%= HttpUtility.HtmlEncode(_Mry_businessreserveDetails.tel) %></td></tr>
        <tr><td>预约日期</td><td><%= _Mry_businessreserveDetails.reservedate.ToString("yyyy-MM-dd") %></td></tr>
        <tr><td>留言</td><td><%= HttpUtility.HtmlEncode(_Mry_businessreserveDetails.memo) %></td></tr>
        <tr><td>提交时间</td><td><%= _Mry_businessreserveDetails.postdate %></td></tr>
        <tr><td>IP</td><td><%= HttpUtility.HtmlEncode(_Mry_businessreserveDetails.ip) %></td></tr>
    </table>
</asp:Content>
