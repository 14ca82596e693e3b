<%@ Page Language="C#" Inherits="Mry_PicturePhotoList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>图库照片列表</h2>
<p><% if (Request.QueryString["albumid"] != null) { %><a href="Mry_PicturePhotoManage.aspx?albumid=<%= Server.UrlEncode(Request.QueryString["albumid"]) %>">新增图库照片</a> <% } %><a href="Mry_PictureAlbumlist.aspx">图库相册</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>相册</th><th>照片名称</th><th>点击</th><th>图片</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("picid") %></td><td><%# Eval("albumid") %></td><td><%# Eval("picname") %></td><td><%# Eval("clicks") %></td><td><a href='/uploadfiles/<%# Eval("picurl") %>'><%# Eval("picurl") %></a></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("picid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("picid") %>'>删除</asp:LinkButton>
 <asp:LinkButton ID="lnkSurface" runat="server" CommandName="surface" CommandArgument='<%# Eval("picid") %>'>设为封面</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
