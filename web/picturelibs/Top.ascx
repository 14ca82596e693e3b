<%@ Control Language="C#" Inherits="picturelibs_Top" %>
<div id="pictop">
<a href="/picturelibs/Default.aspx">图库首页</a>
<asp:TextBox ID="txtKeywords" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="搜索图库" OnClick="btnSearch_Click" />
</div>
