<%@ Control Language="C#" Inherits="inc_PageSmallHead" %>
<div class="pagesmallhead"><a href="/Default.aspx">首页</a> | <a href="/NewsHome.aspx">资讯</a> | <a href="/Company/ShopList.aspx">商家</a> | <a href="/Coupon/Home.aspx">优惠券</a> | <a href="/ask/">问答</a> &gt; <%= HttpUtility.HtmlEncode(Title) %></div>
<asp:HiddenField ID="hidTitle" runat="server" />
