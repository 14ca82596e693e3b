<%@ Page Language="C#" Inherits="shopdetail_Coupons" MasterPageFile="~/shopdetail/MasterPage.master" Title="电子优惠券" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>电子优惠券</h2>
<ul id="coupons">
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<li><%# Convert.ToString(Eval("picurl")) == "" ? "" : "<img src=\"/uploadfiles/" + Eval("picurl") + "\" alt=\"\" /> " %><%# HttpUtility.HtmlEncode(Eval("title")) %> <%# Eval("startdate", "{0:yyyy-MM-dd}") %> ~ <%# Eval("enddate", "{0:yyyy-MM-dd}") %> <a href="/shopdetail/CouponsPrinting.aspx?couponid=<%# Eval("couponid") %>" target="_blank">打印</a></li>
</ItemTemplate></asp:Repeater>
</ul>
</asp:Content>
