<%@ Page Language="C#" Inherits="NewsDetail" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/inc/NewsTopAds.ascx" TagName="NewsTopAds" TagPrefix="uc1" %>
<%@ Register Src="~/inc/NewsRight.ascx" TagName="NewsRight" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title><%= HttpUtility.HtmlEncode(newsDetails.title) %> - <%= cate[2] %> - Marry 婚嫁网</title>
<meta name="keywords" content="<%= HttpUtility.HtmlAttributeEncode(newsDetails.keywords) %>" />
<meta name="description" content="<%= HttpUtility.HtmlAttributeEncode(GetDescr(Content)) %>" />
</head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:NewsTopAds ID="NewsTopAds1" runat="server" />
<div id="path"><a href="/NewsHome.aspx">资讯首页</a> &gt; <%= pcate[2] %> &gt; <%= cate[2] %></div>
<div id="news">
<h1><%= HttpUtility.HtmlEncode(newsDetails.title) %></h1>
<div id="info"><%= newsDetails.postdate.ToString("yyyy-MM-dd HH:mm") %> 来源：<%= HttpUtility.HtmlEncode(newsDetails.newssource) %> 编辑：<%= HttpUtility.HtmlEncode(newsDetails.editorname) %></div>
<div id="content"><%= Content %></div>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
<div id="prevnext">
上一篇：<% if (PrevNews.newsid > 0) { %><a href="/News/NewsDetail.aspx?id=<%= PrevNews.newsid %>"><%= HttpUtility.HtmlEncode(PrevNews.title) %></a><% } else { %><%= PrevNews.title %><% } %>
下一篇：<% if (NextNews.newsid > 0) { %><a href="/News/NewsDetail.aspx?id=<%= NextNews.newsid %>"><%= HttpUtility.HtmlEncode(NextNews.title) %></a><% } else { %><%= NextNews.title %><% } %>
</div>
<div id="comments"><h3>网友评论</h3>
<asp:SqlDataSource ID="sdsComments" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT postname, content, postdate FROM mry_newscomment WHERE newsid = @newsid ORDER BY commentid">
<SelectParameters><asp:QueryStringParameter Name="newsid" QueryStringField="id" Type="Int32" /></SelectParameters>
</asp:SqlDataSource>
<asp:Repeater ID="rptComments" runat="server" DataSourceID="sdsComments"><ItemTemplate><div class="comment"><b><%# HttpUtility.HtmlEncode(Eval("postname").ToString()) %></b> <%# Eval("postdate", "{0:yyyy-MM-dd HH:mm}") %><p><%# HttpUtility.HtmlEncode(Eval("content").ToString()) %></p></div>
</ItemTemplate></asp:Repeater>
</div>
<div id="aboutnews"><h3>相关阅读</h3>
<ul>
<asp:Repeater ID="rptAboutNews" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
</div>
<uc1:NewsRight ID="NewsRight1" runat="server" />
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
