<%@ Page Language="C#" Inherits="lovecenter_BusinessQuestionsList" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= IsMyPost ? "我的咨询" : "咨询留言" %></h3>
    <p>咨询人: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" /></p>
    <table>
        <tr><th>编号</th><th>商家</th><th>咨询人</th><th>内容</th><th>电话</th><th>时间</th><th>状态</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("questionid") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("companyname"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("postuname"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("content"))) %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("tel"))) %></td><td><%# Eval("postdate") %></td><td><%# Convert.ToBoolean(Eval("readed")) ? "已读" : "未读" %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("questionid") %>'><%# IsMyPost ? "查看" : "查看/答复" %></asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("questionid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>共 <%= RecordCount %> 条</p>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
