<%@ Page Language="C#" Inherits="Mry_adsList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>广告信息列表</h2>
<p><a href="Mry_adsManage.aspx">新增广告信息</a> <a href="ADManage.aspx">广告位</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>广告位</th><th>名称</th><th>显示文字</th><th>链接</th><th>图片</th><th>新闻</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("adid") %></td><td><%# Eval("keywords") %></td><td><%# Eval("chsname") %></td><td><%# Eval("disptext") %></td><td><%# Eval("url") %></td><td><%# Eval("picurl") %></td><td><%# Eval("title") %></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("adid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("adid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
