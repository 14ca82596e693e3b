<%@ Control Language="C#" Inherits="inc_PageFooter" %>
<div id="pagefooter">
    <a href="/Default.aspx">首页</a>
    <a href="/NewsHome.aspx">新闻</a>
    <a href="/Company/ShopList.aspx">商家</a>
    <a href="/ask/Default.aspx">问答</a>
    <p>&copy; Marry 婚嫁网</p>
</div>
