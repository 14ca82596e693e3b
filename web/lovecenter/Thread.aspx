<%@ Page Language="C#" Inherits="lovecenter_Thread" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="我的帖子" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>我的帖子</h2>
<p><a href="Thread.aspx?act=0">我的主题</a> <a href="Thread.aspx?act=1">我的回复</a> <a href="Thread.aspx?act=2">精华帖子</a></p>
<p>共 <span id="recordcount"><%= recordcount %></span> 条</p>
<table>
<tr><th>标题</th><th>发表时间</th><th>最后回复</th></tr>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("title"))) %></td><td><%# Eval("postdatetime") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("lastposter"))) %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
