<%@ Page Language="C#" Inherits="ShopList" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageSearchboxShopList.ascx" TagName="PageSearchboxShopList" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ShopListLeft.ascx" TagName="ShopListLeft" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title><%= CategoryName %> - 商家大全 - Marry 婚嫁网</title>
<meta name="keywords" content="<%= HttpUtility.HtmlAttributeEncode(Keywords) %>" />
<meta name="description" content="<%= HttpUtility.HtmlAttributeEncode(Description) %>" />
</head>
<body>
<uc1:PageSearchboxShopList ID="PageSearchboxShopList1" runat="server" />
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:ShopListLeft ID="ShopListLeft1" runat="server" />
<div id="shoplist">
<h2><%= CategoryName %></h2>
<div id="citys">地区：<asp:Repeater ID="rptTotalCitys" runat="server"><ItemTemplate><a href="/Company/ShopList.aspx?p=<%# HttpUtility.UrlEncode(Request.QueryString["p"] ?? "") %>&amp;keywords=<%# HttpUtility.UrlEncode(Request.QueryString["keywords"] ?? "") %>&amp;city=<%# HttpUtility.UrlEncode(Eval("city").ToString()) %>"><%# Eval("city") %></a>(<%# Eval("citycount") %>) </ItemTemplate></asp:Repeater></div>
<p>共 <span id="recordcount"><%= RecordCount %></span> 家商家</p>
<asp:Repeater ID="rptMain" runat="server">
<ItemTemplate><div class="shop">
<a href="/vip/<%# Eval("buid") %>/"><img src="/uploadfiles/<%# Eval("logo") %>" alt="" /></a>
<h3><a href="/vip/<%# Eval("buid") %>/"><%# Eval("companyname") %></a></h3>
<p>城市：<%# Eval("city") %> 地址：<%# Eval("address") %></p>
<p>VIP<%# Eval("viplevel") %> 评分：<%# Eval("totalgrade") %> 优惠券：<%# Eval("couponcount") %> 照片：<%# Eval("photocount") %> 访问：<%# Eval("visits") %></p>
</div>
</ItemTemplate>
</asp:Repeater>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
