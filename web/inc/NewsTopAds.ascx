<%@ Control Language="C#" Inherits="inc_NewsTopAds" %>
<div class="newstopads"><a href="/NewsHome.aspx">资讯首页</a> | <a href="/Coupon/Home.aspx">优惠券</a> | <a href="/Company/ShopList.aspx">商家大全</a></div>
