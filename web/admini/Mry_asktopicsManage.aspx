<%@ Page Language="C#" Inherits="Mry_asktopicsManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Request.QueryString["id"] == null ? "新增" : "修改" %>问答主题</h3>
    <p><a href="Mry_asktopicslist.aspx">返回问答主题列表</a></p>
    <table>
        <tr><td>用户ID</td><td><asp:TextBox ID="txtuid" runat="server" /></td></tr>
        <tr><td>提问人</td><td><asp:TextBox ID="txtposter" runat="server" /></td></tr>
        <tr><td>分类ID</td><td><asp:TextBox ID="txtcateid" runat="server" /></td></tr>
        <tr><td>子分类ID</td><td><asp:TextBox ID="txtsubcateid" runat="server" /></td></tr>
        <tr><td>标题</td><td><asp:TextBox ID="txtsubject" runat="server" /></td></tr>
        <tr><td>主题描述</td><td><asp:TextBox ID="txttopicdescr" runat="server" /></td></tr>
        <tr><td>问题描述</td><td><asp:TextBox ID="txtaskdescr" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>关键字</td><td><asp:TextBox ID="txtkeywords" runat="server" /></td></tr>
        <tr><td>内容数据文件</td><td><asp:TextBox ID="txtcontentfile" runat="server" /></td></tr>
        <tr><td>悬赏</td><td><asp:TextBox ID="txtstore" runat="server" /></td></tr>
        <tr><td>回答数</td><td><asp:TextBox ID="txtasks" runat="server" /></td></tr>
        <tr><td>点击</td><td><asp:TextBox ID="txthots" runat="server" /></td></tr>
        <tr><td>提问时间</td><td><asp:TextBox ID="txtquestiondate" runat="server" /></td></tr>
        <tr><td>补充内容数据文件</td><td><asp:TextBox ID="txtappendcontentfile" runat="server" /></td></tr>
        <tr><td>解决时间</td><td><asp:TextBox ID="txtdonedate" runat="server" /></td></tr>
        <tr><td>精华</td><td><asp:CheckBox ID="chkisbest" runat="server" /></td></tr>
        <tr><td>快速</td><td><asp:CheckBox ID="chkisquick" runat="server" /></td></tr>
        <tr><td>匿名</td><td><asp:CheckBox ID="chkisanonymity" runat="server" /></td></tr>
        <tr><td>隐藏</td><td><asp:CheckBox ID="chkishide" runat="server" /></td></tr>
        <tr><td>已解决</td><td><asp:CheckBox ID="chkisdone" runat="server" /></td></tr>
        <tr><td>系统采集</td><td><asp:CheckBox ID="chkissysget" runat="server" /></td></tr>
        <tr><td>最后回答时间</td><td><asp:TextBox ID="txtlastaskdate" runat="server" /></td></tr>
    </table>
    <p><asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton></p>
</asp:Content>
