<%@ Page Language="C#" Inherits="shopdetail_Photos" MasterPageFile="~/shopdetail/MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2 id="albumname"><%= HttpUtility.HtmlEncode(albumname) %></h2>
<ul id="photos">
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<li><a href="/uploadfiles/<%# Eval("photourl") %>"><img src="/uploadfiles/<%# Eval("photourl") %>" alt="<%# HttpUtility.HtmlAttributeEncode(Convert.ToString(Eval("descr"))) %>" /></a> <%# HttpUtility.HtmlEncode(Eval("descr")) %></li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
<p><a href="/shopdetail/Albums.aspx?buid=<%= buid %>">返回相册列表</a></p>
</asp:Content>
