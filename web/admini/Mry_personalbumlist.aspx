<%@ Page Language="C#" Inherits="Mry_personalbumList" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>个人相册列表</h3>
    <p><a href="Mry_personalbumManage.aspx">新增个人相册</a></p>
    <p>关键字: <asp:TextBox ID="txtKeywords" runat="server" /> <asp:LinkButton ID="btnSearch" runat="server" OnClick="btnSearch_Click">搜索</asp:LinkButton></p>
    <table>
        <tr><th>编号</th><th>会员ID</th><th>相册名称</th><th>新娘</th><th>新郎</th><th>订婚日期</th><th>结婚日期</th><th>摄影公司</th><th>摄影师</th><th>创建日期</th><th>照片数</th><th>操作</th></tr>
        <asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("albumid") %></td><td><%# Eval("puid") %></td><td><%# Eval("albumname") %></td><td><%# Eval("bride") %></td><td><%# Eval("bridegroom") %></td><td><%# Eval("engagementdate") %></td><td><%# Eval("marrydate") %></td><td><%# Eval("photographcom") %></td><td><%# Eval("cameraman") %></td><td><%# Eval("createdate") %></td><td><%# Eval("photocount") %></td>
                    <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="update" CommandArgument='<%# Eval("albumid") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="btnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("albumid") %>'>删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div id="noData" runat="server">没有数据</div>
    <uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
</asp:Content>
