<%@ Page Language="C#" Inherits="_Default" %><%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %><%@ Register Src="~/inc/PageSearchBox.ascx" TagName="PageSearchBox" TagPrefix="uc1" %><%@ Register Src="~/inc/ShopScrolling.ascx" TagName="ShopScrolling" TagPrefix="uc1" %><%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %><html id="html1" runat="server"><asp:SqlDataSource ID="SqlDataSource1" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @topicid0"></asp:SqlDataSource><asp:SqlDataSource ID="SqlDataSource2" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @topicid1"></asp:SqlDataSource><asp:SqlDataSource ID="SqlDataSource3" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @topicid2"></asp:SqlDataSource><asp:SqlDataSource ID="SqlDataSource4" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @topicid3"></asp:SqlDataSource><asp:SqlDataSource ID="SqlDataSource5" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @topicid4"></asp:SqlDataSource><asp:SqlDataSource ID="SqlDataSource6" runat="server" EnableViewState="false" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT newsid, title, descr, picurl FROM mry_news WHERE newsid = @精彩专题topic"></asp:SqlDataSource>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:PageSearchBox ID="PageSearchBox1" runat="server" />
<div id="banner"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ImageLinks) %>" /></object></div>
<div class="topic" id="topic1"><h3>头条1</h3>
<asp:Repeater ID="Repeater1" runat="server" DataSourceID="SqlDataSource1"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div class="topic" id="topic2"><h3>头条2</h3>
<asp:Repeater ID="Repeater2" runat="server" DataSourceID="SqlDataSource2"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div class="topic" id="topic3"><h3>头条3</h3>
<asp:Repeater ID="Repeater3" runat="server" DataSourceID="SqlDataSource3"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div class="topic" id="topic4"><h3>头条4</h3>
<asp:Repeater ID="Repeater4" runat="server" DataSourceID="SqlDataSource4"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div class="topic" id="topic5"><h3>头条5</h3>
<asp:Repeater ID="Repeater5" runat="server" DataSourceID="SqlDataSource5"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div class="topic" id="topic6"><h3>精彩专题</h3>
<asp:Repeater ID="Repeater6" runat="server" DataSourceID="SqlDataSource6"><ItemTemplate><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <%# Eval("descr") %></ItemTemplate></asp:Repeater>
</div>
<div id="ask">问答：共 <span id="askcount"><%= AskCount %></span> 个问题，已解决 <span id="resolvecount"><%= ResolveCount %></span> 个 <a href="/ask/Default.aspx">进入问答</a></div>
<div id="extinfoshops"><h3>推荐商家</h3>
<ul>
<% foreach (System.Data.DataRow r in extinfoshops.Rows) { %><li><a href="/vip/<%= r["buid"] %>/"><%= HttpUtility.HtmlEncode(r["companyname"]) %></a></li>
<% } %>
</ul>
</div>
<uc1:ShopScrolling ID="ShopScrolling1" runat="server" />
<uc1:PageFooter ID="PageFooterNavs1" runat="server" />
</form>
</body>
</html>
