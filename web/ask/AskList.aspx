<%@ Page Language="C#" Inherits="ask_AskList" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/ask/LeftCategorys.ascx" TagName="LeftCategorys" TagPrefix="ask" %>
<%@ Register Src="~/ask/Searchbox.ascx" TagName="Searchbox" TagPrefix="ask" %>
<html>
<head><title>搜索问题 - 结婚问答</title></head>
<body>
<ask:Searchbox ID="Searchbox1" runat="server" />
<ask:LeftCategorys ID="LeftCategorys1" runat="server" />
<h1>搜索“<%= Server.HtmlEncode(Request.QueryString["keyword"]) %>”：<%= recordCount %> 个问题</h1>
<asp:Repeater ID="rptMain" runat="server">
<HeaderTemplate><ul></HeaderTemplate>
<ItemTemplate><li><a href="<%# Utils.GetAskItemLinkUrl(Convert.ToInt32(Eval("subcateid")), Convert.ToInt64(Eval("topcid"))) %>"><%# ReplaceKeyword(Eval("subject")) %></a> <%# Eval("topicdescr") %></li>
</ItemTemplate>
<FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
<p>没有找到满意的答案？<a href="/ask/PostQuestion.aspx?keyword=<%= Server.UrlEncode(Request.QueryString["keyword"]) %>">我要提问</a></p>
</body>
</html>
