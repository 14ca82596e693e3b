<%@ Page Language="C#" Inherits="Mry_personphotoList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>个人相片列表</h3>
    <p><a href="Mry_personphotoManage.aspx">新增个人相片</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>相册ID</th><th>会员ID</th><th>照片地址</th><th>浏览次数</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("photoid") %></td><td><%# Eval("albumid") %></td><td><%# Eval("puid") %></td><td><%# Eval("photourl") %></td><td><%# Eval("browsecount") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("photoid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("photoid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div id="noData" runat="server">没有数据</div>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
