<%@ Page Language="C#" Inherits="ask_List" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/ask/LeftCategorys.ascx" TagName="LeftCategorys" TagPrefix="ask" %>
<%@ Register Src="~/ask/ListTopTotal.ascx" TagName="ListTopTotal" TagPrefix="ask" %>
<%@ Register Src="~/ask/Searchbox.ascx" TagName="Searchbox" TagPrefix="ask" %>
<html>
<head>
<title><%= ParentCategoryName %> <%= CategoryName %> <%= GetStatusText() %> - 结婚问答</title>
<meta name="keywords" content="<%= Keywords %>" />
<meta name="description" content="<%= Description %>" />
</head>
<body>
<ask:Searchbox ID="Searchbox1" runat="server" />
<ask:LeftCategorys ID="LeftCategorys1" runat="server" />
<ask:ListTopTotal ID="ListTopTotal1" runat="server" />
<h1><%= ParentCategoryName %> <%= CategoryName %> <%= GetStatusText() %> (<%= recordCount %>)</h1>
<p>
<a href="/ask/<%= GetParamUrls() %>">全部</a>
<a href="/ask/t/<%= GetParamUrls() %>undone/">未解决</a>
<a href="/ask/t/<%= GetParamUrls() %>done/">已解决</a>
<a href="/ask/t/<%= GetParamUrls() %>recomm/">推荐问答</a>
<a href="/ask/t/<%= GetParamUrls() %>best/">一周精华</a>
<a href="/ask/t/<%= GetParamUrls() %>goodstore/">高悬赏</a>
</p>
<asp:Repeater ID="rptMain" runat="server">
<HeaderTemplate><table><tr><th>问题</th><th>悬赏</th><th>回答</th><th>浏览</th><th>状态</th><th>时间</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><a href="<%# Utils.GetAskItemLinkUrl(Convert.ToInt32(Eval("subcateid")), Convert.ToInt64(Eval("topcid"))) %>"><%# Eval("subject") %></a></td><td><%# Eval("store") %></td><td><%# Eval("asks") %></td><td><%# Eval("hots") %></td><td><%# Convert.ToBoolean(Eval("isdone")) ? "已解决" : "待解决" %></td><td><%# Eval("lastaskdate") %></td></tr>
</ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</body>
</html>
