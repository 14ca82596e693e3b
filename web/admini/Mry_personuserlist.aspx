<%@ Page Language="C#" Inherits="Mry_personuserList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>个人用户列表</h3>
    <p><a href="Mry_personuserManage.aspx">新增个人用户</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>论坛用户ID</th><th>用户名</th><th>订婚日期</th><th>结婚日期</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("puid") %></td><td><%# Eval("bbsuid") %></td><td><%# Eval("username") %></td><td><%# Eval("engagementdate") %></td><td><%# Eval("marrydate") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("puid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("puid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div id="noData" runat="server">没有数据</div>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
