<%@ Page Language="C#" Inherits="personalbum_PhotoList" MasterPageFile="~/personalbum/MasterPage.master" %>
<%@ Register Src="~/personalbum/LeftInfos.ascx" TagName="LeftInfos" TagPrefix="uc1" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:LeftInfos ID="LeftInfos1" runat="server" />
<div id="photos"><h3><%= HttpUtility.HtmlEncode(albumdetail.albumname) %></h3>
<p class="descr"><%= HttpUtility.HtmlEncode(albumdetail.descr) %></p>
<p>共 <%= RecordCount %> 张照片</p>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li class="photo"><a href="/personalbum/Photo.aspx?id=<%# Eval("photoid") %>&amp;uid=<%= albumdetail.puid %>"><img src="/uploadfiles/<%# Eval("photourl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("descr").ToString()) %></a> 浏览<%# Eval("clicks") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</div>
</asp:Content>
