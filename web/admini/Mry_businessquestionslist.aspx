<%@ Page Language="C#" Inherits="Mry_businessquestionsList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>商家咨询列表</h3>
    <p><a href="Mry_businessquestionsManage.aspx">新增商家咨询</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>商家ID</th><th>论坛用户ID</th><th>提问人</th><th>内容</th><th>提问时间</th><th>商家回复</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("questionid") %></td><td><%# Eval("buid") %></td><td><%# Eval("bbsuid") %></td><td><%# Eval("postuname") %></td><td><%# Eval("content") %></td><td><%# Eval("postdate") %></td><td><%# Eval("ask") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("questionid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("questionid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div id="noData" runat="server">没有数据</div>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
