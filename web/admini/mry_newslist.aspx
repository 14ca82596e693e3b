<%@ Page Language="C#" Inherits="admin_NewsList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>新闻列表</h2>
<p><a href="mry_newsmanage.aspx">新增新闻</a> <a href="NewsCategoryManage.aspx">新闻分类</a> <a href="mry_newslist.aspx">全部新闻</a></p>
<p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
<table border="1">
<tr><th>选择</th><th>编号</th><th>大类</th><th>小类</th><th>标题</th><th>发布时间</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
<ItemTemplate>
<tr><td><asp:CheckBox ID="chk" runat="server" Text='<%# Eval("newsid") %>' /></td><td><%# Eval("newsid") %></td>
<td><a href='mry_newslist.aspx?parentcid=<%# Eval("parentcid") %>'><%# Eval("parentcid") %> <%# Utils.GetArrText(Utils.arrNewsCategorys, Eval("parentcid").ToString(), 2) %></a></td>
<td><a href='mry_newslist.aspx?cid=<%# Eval("cid") %>'><%# Eval("cid") %> <%# Utils.GetArrText(Utils.arrNewsCategorys, Eval("cid").ToString(), 2) %></a></td>
<td><%# Eval("title") %></td><td><%# Eval("postdate") %></td>
<td><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("newsid") %>'>修改</asp:LinkButton>
 <asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("newsid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<div id="noData" runat="server">没有找到记录</div>
<p>把选中的新闻移到分类: <select onchange="document.getElementById('<%= cIds.ClientID %>').value=this.value"><option value="">请选择</option>
<% foreach (string[] c in Utils.arrNewsCategorys) { if (c[1] != "0") { %><option value="<%= c[1] + "," + c[0] %>"><%= Utils.GetArrText(Utils.arrNewsCategorys, c[1], 2) + " - " + c[2] %></option><% } } %></select>
<asp:HiddenField ID="cIds" runat="server" /> <asp:Button ID="btnMove" runat="server" Text="移动" OnClick="btnMove_Click" /></p>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
