<%@ Page Language="C#" Inherits="lovecenter_BusinessReserveList" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %>列表</h3>
    <p>姓名或电话: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>编号</th><th>预约人</th><th>电话</th><th>预约日期</th><th>提交时间</th><th>状态</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("reserveid") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("postname"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("tel"))) %></td><td><%# Eval("reservedate", "{0:yyyy-MM-dd}") %></td><td><%# Eval("postdate") %></td><td><%# Convert.ToBoolean(Eval("readed")) ? "已读" : "未读" %></td>
                    <td><a href="BusinessReserveManage.aspx?id=<%# Eval("reserveid") %>">查看</a>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("reserveid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <%= RecordCount %> 条</p>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
