<%@ Page Language="C#" Inherits="shopdetail_CouponsPrinting" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>打印优惠券</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="coupon">
            <h2 id="title"><%= HttpUtility.HtmlEncode(couponDetails.title) %></h2>
            <% if (couponDetails.picurl != "") { %><p><img src="/uploadfiles/<%= couponDetails.picurl %>" alt="" /></p><% } %>
            <p>有效期：<%= couponDetails.startdate.ToString("yyyy-MM-dd") %> ~ <%= couponDetails.enddate.ToString("yyyy-MM-dd") %></p>
            <p><a href="/vip/<%= couponDetails.buid %>/">商家首页</a></p>
        </div>
    </form>
</body>
</html>
