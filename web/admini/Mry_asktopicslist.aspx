<%@ Page Language="C#" Inherits="Mry_asktopicsList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>问答主题列表</h3>
    <p><a href="Mry_asktopicsManage.aspx">新增问答主题</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>用户ID</th><th>提问人</th><th>标题</th><th>悬赏</th><th>回答数</th><th>点击</th><th>提问时间</th><th>解决时间</th><th>最后回答</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("topcid") %></td><td><%# Eval("uid") %></td><td><%# Eval("poster") %></td><td><%# Eval("subject") %></td><td><%# Eval("store") %></td><td><%# Eval("asks") %></td><td><%# Eval("hots") %></td><td><%# Eval("questiondate") %></td><td><%# Eval("donedate") %></td><td><%# Eval("lastaskdate") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("topcid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("topcid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
