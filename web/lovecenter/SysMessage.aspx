<%@ Page Language="C#" Inherits="lovecenter_SysMessage" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="提示信息" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="message"><%= HttpUtility.HtmlEncode(Request.QueryString["msg"]) %></div>
    <% if (!string.IsNullOrEmpty(Request.QueryString["returnurl"])) { %>
    <p><a id="returnurl" href="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["returnurl"]) %>">返回</a></p>
    <% } %>
</asp:Content>
