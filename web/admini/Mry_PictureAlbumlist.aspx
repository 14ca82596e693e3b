<%@ Page Language="C#" Inherits="Mry_PictureAlbumList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>图库相册列表</h2>
<p><a href="Mry_PictureAlbumManage.aspx">新增图库相册</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>大类</th><th>小类</th><th>相册名称</th><th>照片数</th><th>点击</th><th>封面</th><th>照片</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("albumid") %></td><td><%# Eval("pcid") %></td><td><%# Eval("cid") %></td><td><%# Eval("albumname") %></td><td><%# Eval("piccount") %></td><td><%# Eval("clicks") %></td><td><%# Eval("picurl") %></td><td><a href='Mry_PicturePhotolist.aspx?albumid=<%# Eval("albumid") %>'>照片</a></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("albumid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("albumid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
