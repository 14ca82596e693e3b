<%@ Control Language="C#" Inherits="inc_PageSearchBox" %>
<div id="pagesearchbox">
    <asp:TextBox ID="txtKeywords" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="搜索商家" OnClick="btnSearch_Click" />
</div>
