<%@ Control Language="C#" Inherits="inc_PageSearchboxShopList" %>
<div class="pagesearchboxshoplist">
<form method="get" action="/Company/ShopList.aspx">
商家名称：<input type="text" name="keywords" value="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["keywords"] ?? "") %>" />
<% if (!string.IsNullOrEmpty(Request.QueryString["p"])) { %><input type="hidden" name="p" value="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["p"]) %>" /><% } %>
<input type="submit" value="搜索" />
</form>
<asp:SqlDataSource ID="SqlDataSource9" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT TOP 10 buid, companyname FROM mry_businessuser WHERE parentcid = 2 AND companyname <> '' ORDER BY viplevel DESC, buid DESC"></asp:SqlDataSource>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:marry %>" SelectCommand="SELECT TOP 10 buid, companyname FROM mry_businessuser WHERE cid = 101 AND companyname <> '' ORDER BY viplevel DESC, buid DESC"></asp:SqlDataSource>
<div class="hunqing"><a href="/Company/ShopList.aspx?p=hunqing">婚庆</a>：
<asp:Repeater ID="rptHuenqing" runat="server" DataSourceID="SqlDataSource9"><ItemTemplate><a href="/vip/<%# Eval("buid") %>/"><%# Eval("companyname") %></a> </ItemTemplate></asp:Repeater>
</div>
<div class="yinglou"><a href="/Company/ShopList.aspx?p=yinglou">影楼</a>：
<asp:Repeater ID="rptYinglou" runat="server" DataSourceID="SqlDataSource1"><ItemTemplate><a href="/vip/<%# Eval("buid") %>/"><%# Eval("companyname") %></a> </ItemTemplate></asp:Repeater>
</div>
</div>
