<%@ Page Language="C#" Inherits="ask_Detail" %>
<%@ Register Src="~/ask/AskPostItem.ascx" TagName="AskPostItem" TagPrefix="ask" %>
<%@ Register Src="~/ask/LeftCategorys.ascx" TagName="LeftCategorys" TagPrefix="ask" %>
<%@ Register Src="~/ask/Searchbox.ascx" TagName="Searchbox" TagPrefix="ask" %>
<html>
<head><title><%= td.subject %> - 结婚问答</title></head>
<body>
<ask:Searchbox ID="Searchbox1" runat="server" />
<ask:LeftCategorys ID="LeftCategorys1" runat="server" />
<h1><%= td.subject %></h1>
<p>分类：<a href="/ask/<%= Utils.GetArrText(Utils.arrAskCategorys, td.subcateid.ToString(), 3) %>/"><%= Utils.GetArrText(Utils.arrAskCategorys, td.subcateid.ToString(), 2) %></a>
提问：<%= td.isanonymity ? "匿名" : td.poster %> 悬赏：<%= td.store %> 回答：<%= td.asks %> 浏览：<%= td.hots %>
<%= td.isdone ? "已解决" : "待解决" %> <%= td.questiondate %><%= IsMyQuestion ? " (我的问题)" : "" %></p>
<div class="content"><%= content %></div>

<h2>回答</h2>
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>"
    SelectCommand="select postid, asker, content, askdate, recommands, isaccept from mry_askposts where topcid = @topcid order by postid">
    <SelectParameters><asp:QueryStringParameter Name="topcid" QueryStringField="id" Type="Int32" /></SelectParameters>
</asp:SqlDataSource>
<asp:Repeater ID="rptPosts" runat="server" DataSourceID="SqlDataSource2">
<ItemTemplate><ask:AskPostItem ID="AskPostItem1" runat="server" PostItemId='<%# Eval("postid") %>' asker='<%# Eval("asker") %>' content='<%# Eval("content") %>'
    askdate='<%# Eval("askdate") %>' Recommands='<%# Eval("recommands") %>' isaccept='<%# Eval("isaccept") %>' isdone='<%# td.isdone %>' topicUid='<%# td.uid %>' /></ItemTemplate>
</asp:Repeater>

<h2>我来回答</h2>
<form action="/ask/AskPostItemPage.aspx" method="get">
<input type="hidden" name="topcid" value="<%= td.topcid %>" />
<p>称呼：<input type="text" name="asker" value="<%= Utils.IsLogined ? Utils.GetLoginedUserDescr().uname : "" %>" />
<input type="checkbox" name="isnick" value="true" />匿名</p>
<p><textarea name="content" rows="8" cols="60"></textarea></p>
<p>验证码：<input type="text" name="code" /> <img src="/ValidateCode.aspx" alt="验证码" /></p>
<p><input type="submit" value="提交回答" /></p>
</form>

<h2>相关问题</h2>
<asp:SqlDataSource ID="SqlDataSource8" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>"
    SelectCommand="select top 10 topcid, subcateid, subject from mry_asktopics where subcateid = @subcateid and ishide = 0 order by lastaskdate desc" />
<asp:Repeater ID="rptRelated" runat="server" DataSourceID="SqlDataSource8">
<HeaderTemplate><ul></HeaderTemplate>
<ItemTemplate><li><a href="<%# Utils.GetAskItemLinkUrl(Convert.ToInt32(Eval("subcateid")), Convert.ToInt64(Eval("topcid"))) %>"><%# Eval("subject") %></a></li></ItemTemplate>
<FooterTemplate></ul></FooterTemplate>
</asp:Repeater>

<h2>待解决的问题</h2>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>"
    SelectCommand="select top 10 topcid, subcateid, subject, store from mry_asktopics where subcateid = @subcateid and isdone = 0 and ishide = 0 order by store desc, lastaskdate desc" />
<asp:Repeater ID="rptUndone" runat="server" DataSourceID="SqlDataSource1">
<HeaderTemplate><ul></HeaderTemplate>
<ItemTemplate><li><a href="<%# Utils.GetAskItemLinkUrl(Convert.ToInt32(Eval("subcateid")), Convert.ToInt64(Eval("topcid"))) %>"><%# Eval("subject") %></a> (悬赏 <%# Eval("store") %>)</li></ItemTemplate>
<FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
</body>
</html>
