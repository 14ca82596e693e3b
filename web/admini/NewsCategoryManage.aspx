<%@ Page Language="C#" Inherits="admin_NewsCategoryManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>新闻分类</h2>
<p><a href="mry_newslist.aspx">新闻列表</a></p>
<h3>大类</h3>
<table border="1">
<tr><th>大类</th><th>新闻数</th></tr>
<% foreach (System.Data.DataRow r in parentTb.Rows) { %>
<tr><td><a href="mry_newslist.aspx?parentcid=<%= r["parentcid"] %>"><%= r["parentcid"] %> <%= Utils.GetArrText(Utils.arrNewsCategorys, r["parentcid"].ToString(), 2) %></a></td><td><%= r["total"] %></td></tr>
<% } %>
</table>
<h3>小类</h3>
<table border="1">
<tr><th>小类</th><th>新闻数</th></tr>
<% foreach (System.Data.DataRow r in totalTb.Rows) { %>
<tr><td><a href="mry_newslist.aspx?cid=<%= r["cid"] %>"><%= r["cid"] %> <%= Utils.GetArrText(Utils.arrNewsCategorys, r["cid"].ToString(), 2) %></a></td><td><%= r["total"] %></td></tr>
<% } %>
</table>
</asp:Content>
