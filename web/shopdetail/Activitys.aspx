<%@ Page Language="C#" Inherits="shopdetail_Activitys" MasterPageFile="~/shopdetail/MasterPage.master" Title="商家活动" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div id="banner"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ImageLinks) %>" /></object></div>
<h2>最新活动</h2>
<ul id="latest">
<asp:Repeater ID="rptActivitys" runat="server"><ItemTemplate>
<li><a href="/vip/<%= buid %>/act_<%# Eval("activityid") %>.html"><%# HttpUtility.HtmlEncode(Eval("activityname")) %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
<h2>商家活动</h2>
<p>活动名称：<asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
<table id="list">
<tr><th>活动</th><th>开始</th><th>结束</th></tr>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<tr><td><a href="/vip/<%= buid %>/act_<%# Eval("activityid") %>.html"><%# HttpUtility.HtmlEncode(Eval("activityname")) %></a></td><td><%# Eval("startdate", "{0:yyyy-MM-dd}") %></td><td><%# Eval("enddate", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <%= RecordCount %> 个活动</p>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
