<%@ Page Language="C#" Inherits="personalbum_Default" MasterPageFile="~/personalbum/MasterPage.master" %>
<%@ Register Src="~/personalbum/LeftInfos.ascx" TagName="LeftInfos" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:LeftInfos ID="LeftInfos1" runat="server" />
<div id="albums"><h3>相册列表</h3>
<p>共 <%= RecordCount %> 个相册</p>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li class="album"><a href="/personalbum/PhotoList.aspx?id=<%# Eval("albumid") %>&amp;uid=<%= uid %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <%# Eval("photocount") %>张 浏览<%# Eval("clicks") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</div>
</asp:Content>
