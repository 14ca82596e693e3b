<%@ Page Language="C#" Inherits="Mry_askpostsManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>问答回复</h3>
    <p><a href="Mry_askpostslist.aspx">返回问答回复列表</a></p>
    <table>
        <tr><td>主题ID</td><td><asp:TextBox ID="txttopcid" runat="server" /></td></tr>
        <tr><td>用户ID</td><td><asp:TextBox ID="txtuid" runat="server" /></td></tr>
        <tr><td>回答人</td><td><asp:TextBox ID="txtasker" runat="server" /></td></tr>
        <tr><td>内容</td><td><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>补充内容</td><td><asp:TextBox ID="txtappendcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>回答时间</td><td><asp:TextBox ID="txtaskdate" runat="server" /></td></tr>
        <tr><td>采纳</td><td><asp:CheckBox ID="chkisaccept" runat="server" /></td></tr>
        <tr><td>匿名</td><td><asp:CheckBox ID="chkisanonymity" runat="server" /></td></tr>
        <tr><td>系统采集</td><td><asp:CheckBox ID="chkissysget" runat="server" /></td></tr>
        <tr><td>推荐数</td><td><asp:TextBox ID="txtrecommands" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
