<%@ Page Language="C#" Inherits="lovecenter_Asks" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>我的问答</h2>
<p><a href="asks.aspx">我的提问</a> <a href="asks.aspx?act=mypost">我的回答</a> <a href="/ask/PostQuestion.aspx">我要提问</a></p>
<p>关键字：<asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
<p>共 <span id="recordcount"><%= recordCount %></span> 个问题</p>
<table>
<tr><th>问题</th><th>回答数</th><th>浏览</th><th>状态</th><th>最后回答</th></tr>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<tr><td><a href="<%# Utils.GetAskItemLinkUrl(Convert.ToInt32(Eval("subcateid")), Convert.ToInt64(Eval("topcid"))) %>"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("subject"))) %></a></td><td><%# Eval("asks") %></td><td><%# Eval("hots") %></td><td><%# Convert.ToBoolean(Eval("isdone")) ? "已解决" : "待解决" %><%# Convert.ToBoolean(Eval("isbest")) ? " 精华" : "" %></td><td><%# Eval("lastaskdate") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
