<%@ Page Language="C#" Inherits="lovecenter_PersonPlans" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= type == "2" ? "结婚计划" : "订婚计划" %></h3>
    <p><a href="PersonPlans.aspx?type=1">订婚计划</a> | <a href="PersonPlans.aspx?type=2">结婚计划</a> | <a id="clear" href="PersonPlans.aspx?type=<%= type %>&amp;act=clear">恢复默认计划</a> | <a href="PersonInfo.aspx">修改日期</a></p>
    <p>订婚日期：<span id="engagementdate"><%= pud.engagementdate.ToString("yyyy-MM-dd") %></span> 结婚日期：<span id="marrydate"><%= pud.marrydate.ToString("yyyy-MM-dd") %></span></p>
    <ul id="plans">
    <% foreach (System.Collections.Generic.Dictionary<string, string> item in ds) { %>
        <li><%= Convert.ToDateTime(item["date"]).ToString("yyyy-MM-dd") %> <%= HttpUtility.HtmlEncode(item["descr"]) %></li>
    <% } %>
    </ul>
    <p><a id="planfile" href="/UploadFiles/personplans/<%= pud.puid %>_<%= type %>.xml">计划表(XML)</a></p>
</asp:Content>
