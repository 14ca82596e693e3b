<%@ Page Language="C#" Inherits="lovecenter_BusinessCouponList" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %>列表</h3>
    <p><a href="BusinessCouponManage.aspx">新增优惠券</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>编号</th><th>标题</th><th>开始日期</th><th>结束日期</th><th>启用</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("couponid") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("title"))) %></td><td><%# Eval("startdate", "{0:yyyy-MM-dd}") %></td><td><%# Eval("enddate", "{0:yyyy-MM-dd}") %></td><td><%# Convert.ToBoolean(Eval("enabled")) ? "是" : "否" %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("couponid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("couponid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <%= RecordCount %> 条</p>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
