<%@ Page Language="C#" Inherits="Mry_businessuserList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>商家用户列表</h2>
<p><a href="Mry_businessuserManage.aspx">新增商家用户</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table>
<tr><th>编号</th><th>论坛编号</th><th>用户名</th><th>公司名称</th><th>VIP</th><th>城市</th><th>联系人</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("buid") %></td><td><%# Eval("bbsuid") %></td><td><%# Eval("username") %></td><td><%# Eval("companyname") %></td><td><%# Eval("viplevel") %></td><td><%# Eval("city") %></td><td><%# Eval("contact") %></td><td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("buid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("buid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<div id="noData" runat="server">没有找到记录</div>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
