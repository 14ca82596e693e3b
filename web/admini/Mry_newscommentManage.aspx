<%@ Page Language="C#" Inherits="Mry_newscommentManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>资讯信息留言</h2>
<p><a href="Mry_newscommentlist.aspx">资讯信息留言列表</a></p>
<table>
<tr><td>新闻编号</td><td><asp:TextBox ID="txtnewsid" runat="server" /></td></tr>
<tr><td>论坛用户编号</td><td><asp:TextBox ID="txtbbsuid" runat="server" Text="0" /></td></tr>
<tr><td>留言人</td><td><asp:TextBox ID="txtpostname" runat="server" /></td></tr>
<tr><td>内容</td><td><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>时间</td><td><asp:TextBox ID="txtpostdate" runat="server" /></td></tr>
<tr><td>IP</td><td><asp:TextBox ID="txtip" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
<% if (IsPostBack) { %><p>已保存。 <a href="Mry_newscommentlist.aspx">返回列表</a></p><% } %>
</asp:Content>
