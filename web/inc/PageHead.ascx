<%@ Control Language="C#" Inherits="inc_PageHead" %>
<div id="pagehead">
    <div id="sitenav">
        <a href="/Default.aspx">首页</a>
        <a href="/NewsHome.aspx">新闻</a>
        <a href="/Company/ShopList.aspx">商家</a>
        <a href="/Coupon/Home.aspx">优惠券</a>
        <a href="/ask/Default.aspx">问答</a>
        <a href="/picturelibs/Default.aspx">图库</a>
        <a href="/PersonPhotos/Default.aspx">网友相册</a>
        <a href="/lovecenter/Default.aspx">用户中心</a>
    </div>
    <div id="almanac">
        <%= DateTime.Now.ToString("yyyy年M月d日") %>
        宜：<span id="payable"><%= HttpUtility.HtmlEncode(almanac.payable) %></span>
        忌：<span id="taboo"><%= HttpUtility.HtmlEncode(almanac.taboo) %></span>
        冲：<span id="conflict"><%= HttpUtility.HtmlEncode(almanac.conflict) %></span>
    </div>
</div>
