<%@ Control Language="C#" Inherits="inc_ShopScrolling" %>
<div class="shopscrolling">
<asp:Repeater ID="rptMain" runat="server">
<ItemTemplate><a href="/vip/<%# Eval("buid") %>/"><%# Eval("companyname") %></a> </ItemTemplate>
</asp:Repeater>
</div>
