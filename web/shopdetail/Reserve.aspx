<%@ Page Language="C#" Inherits="shopdetail_Reserve" MasterPageFile="~/shopdetail/MasterPage.master" Title="在线预约" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>在线预约</h2>
<% if (Message != "") { %><script type="text/javascript">alert('<%= Message %>');</script><p id="message"><%= Message %></p><% } %>
<p>姓名：<asp:TextBox ID="txtpostuname" runat="server" MaxLength="20" /></p>
<p>预约日期：<asp:TextBox ID="txtreservedate" runat="server" /> (如 2027-05-01)</p>
<p>电话：<asp:TextBox ID="txttel" runat="server" MaxLength="32" /></p>
<p>备注：<asp:TextBox ID="txtmemo" runat="server" TextMode="MultiLine" Rows="5" Columns="50" /></p>
<p>验证码：<asp:TextBox ID="txtCheckcode" runat="server" Columns="6" /> <img src="/ValidateCode.aspx" alt="验证码" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="预约" OnClick="btnSubmit_Click" /></p>
</asp:Content>
