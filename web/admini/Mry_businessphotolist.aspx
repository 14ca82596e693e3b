<%@ Page Language="C#" Inherits="Mry_businessphotoList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>商家相册图片列表</h2>
<p><a href="Mry_businessphotoManage.aspx">新增商家相册图片</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>相册编号</th><th>商家编号</th><th>浏览</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("photoid") %></td><td><%# Eval("albumid") %></td><td><%# Eval("buid") %></td><td><%# Eval("browsecount") %></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("photoid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("photoid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<div id="noData" runat="server">没有找到记录</div>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
