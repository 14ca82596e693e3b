<%@ Page Language="C#" Inherits="lovecenter_BusinessActivityList" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %>列表</h3>
    <p><a href="BusinessActivityManage.aspx">新增活动</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>编号</th><th>活动名称</th><th>开始日期</th><th>结束日期</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("activityid") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("activityname"))) %></td><td><%# Eval("startdate", "{0:yyyy-MM-dd}") %></td><td><%# Eval("enddate", "{0:yyyy-MM-dd}") %></td>
                    <td><a href="BusinessActivityManage.aspx?id=<%# Eval("activityid") %>">修改</a>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("activityid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <%= RecordCount %> 条</p>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
