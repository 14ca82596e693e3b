<%@ Page Language="C#" Inherits="Mry_askpostsList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>问答回复列表</h3>
    <p><a href="Mry_askpostsManage.aspx">新增问答回复</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>主题ID</th><th>用户ID</th><th>回答人</th><th>回答时间</th><th>采纳</th><th>匿名</th><th>系统采集</th><th>推荐</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("postid") %></td><td><%# Eval("topcid") %></td><td><%# Eval("uid") %></td><td><%# Eval("asker") %></td><td><%# Eval("askdate") %></td><td><%# Eval("isaccept") %></td><td><%# Eval("isanonymity") %></td><td><%# Eval("issysget") %></td><td><%# Eval("recommands") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("postid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("postid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
