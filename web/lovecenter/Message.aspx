<%@ Page Language="C#" Inherits="lovecenter_Message" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="短消息" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>短消息</h2>
<p><a href="Message.aspx?act=0">收件箱</a> <a href="Message.aspx?act=1">发件箱</a></p>
<h3><%= act == 1 ? "发件箱" : "收件箱" %>（共 <span id="recordcount"><%= recordcount %></span> 条）</h3>
<table>
<tr><th>标题</th><th>发件人</th><th>收件人</th><th>时间</th></tr>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<tr><td><%# Convert.ToInt32(Eval("new")) == 1 ? "[新]" : "" %><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("subject"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("msgfrom"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("msgto"))) %></td><td><%# Eval("postdatetime") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
