<%@ Page Language="C#" Inherits="Mry_friendlinksManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>友情链接</h2>
<p><a href="Mry_friendlinkslist.aspx">友情链接列表</a></p>
<table>
<tr><td>网站名称</td><td><asp:TextBox ID="txtsitename" runat="server" /></td></tr>
<tr><td>关键字</td><td><asp:TextBox ID="txtkeywords" runat="server" /> (空则用网站名称)</td></tr>
<tr><td>网址</td><td><asp:TextBox ID="txturl" runat="server" /></td></tr>
<tr><td>Logo</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><%= _Mry_friendlinksDetails != null && !string.IsNullOrEmpty(_Mry_friendlinksDetails.picurl) ? " <a href=\"/uploadfiles/" + _Mry_friendlinksDetails.picurl + "\">" + _Mry_friendlinksDetails.picurl + "</a>" : "" %></td></tr>
<tr><td>首页显示</td><td><asp:CheckBox ID="chkishome" runat="server" /></td></tr>
<tr><td>商家链接</td><td><asp:CheckBox ID="chkisbusiness" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
