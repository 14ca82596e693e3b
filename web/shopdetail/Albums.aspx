<%@ Page Language="C#" Inherits="shopdetail_Albums" MasterPageFile="~/shopdetail/MasterPage.master" Title="商家相册" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>商家相册</h2>
<ul id="albums">
<asp:Repeater ID="rptAlbums" runat="server"><ItemTemplate>
<li><a href="/shopdetail/Photos.aspx?buid=<%= buid %>&amp;albumid=<%# Eval("albumid") %>"><%# Convert.ToString(Eval("picurl")) == "" ? "" : "<img src=\"/uploadfiles/" + Eval("picurl") + "\" alt=\"\" /> " %><%# HttpUtility.HtmlEncode(Eval("albumname")) %></a> (<%# Eval("photocount") %>张)</li>
</ItemTemplate></asp:Repeater>
</ul>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
