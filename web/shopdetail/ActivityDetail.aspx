<%@ Page Language="C#" Inherits="shopdetail_ActivityDetail" MasterPageFile="~/shopdetail/MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2 id="activityname"><%= HttpUtility.HtmlEncode(_Mry_businessactivityDetails.activityname) %></h2>
<p>商家：<a href="/vip/<%= _Mry_businessactivityDetails.buid %>/"><%= HttpUtility.HtmlEncode(details.companyname) %></a></p>
<p>活动时间：<%= _Mry_businessactivityDetails.startdate.ToString("yyyy-MM-dd") %> ~ <%= _Mry_businessactivityDetails.enddate.ToString("yyyy-MM-dd") %></p>
<% if (_Mry_businessactivityDetails.picurl != "") { %><p><img src="/uploadfiles/<%= _Mry_businessactivityDetails.picurl %>" alt="" /></p><% } %>
<div id="descr"><%= Utils.GetFileData(_Mry_businessactivityDetails.descrfile) %></div>
<p><a href="/shopdetail/Activitys.aspx?buid=<%= _Mry_businessactivityDetails.buid %>">返回活动列表</a></p>
</asp:Content>
