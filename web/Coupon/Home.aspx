<%@ Page Language="C#" Inherits="CouponHome" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>优惠券 - Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<h2>优惠券</h2>
<asp:Repeater ID="rptItems" runat="server">
<ItemTemplate><div class="coupon">
<a href="/shopdetail/Coupons.aspx?buid=<%# Eval("buid") %>"><img src="/uploadfiles/<%# Eval("picurl") %>" alt="" /></a>
<h3><a href="/shopdetail/Coupons.aspx?buid=<%# Eval("buid") %>"><%# Filter(Eval("title")) %></a><%# Convert.ToInt32(Eval("outofdate")) == 1 ? " (已过期)" : "" %></h3>
<p><a href="/vip/<%# Eval("buid") %>/"><img src="/uploadfiles/<%# Eval("logo") %>" alt="" /> <%# Eval("companyname") %></a></p>
</div>
</ItemTemplate>
</asp:Repeater>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
