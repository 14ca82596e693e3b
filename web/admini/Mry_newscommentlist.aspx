<%@ Page Language="C#" Inherits="Mry_newscommentList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>资讯信息留言列表</h2>
<p><a href="Mry_newscommentManage.aspx">新增资讯信息留言</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>新闻编号</th><th>用户编号</th><th>留言人</th><th>内容</th><th>时间</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("commentid") %></td><td><%# Eval("newsid") %></td><td><%# Eval("bbsuid") %></td><td><%# Eval("postname") %></td><td><%# Eval("content") %></td><td><%# Eval("postdate") %></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("commentid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("commentid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
