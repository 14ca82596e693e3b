<%@ Page Language="C#" Inherits="Mry_adsManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null && Request.QueryString["keyword"] == null ? "新增" : "修改" %>广告信息</h2>
<p><a href="Mry_adslist.aspx">广告信息列表</a> <a href="ADManage.aspx">广告位</a></p>
<table>
<tr><td>广告位</td><td><asp:TextBox ID="txtkeywords" runat="server" /></td></tr>
<tr><td>名称</td><td><asp:TextBox ID="txtchsname" runat="server" /></td></tr>
<tr><td>显示文字</td><td><asp:TextBox ID="txtDispText" runat="server" /></td></tr>
<tr><td>链接</td><td><asp:RadioButton ID="rbl0" runat="server" GroupName="linktype" Text="新闻" />
  新闻编号 <asp:TextBox ID="txtnewsid" runat="server" Text="0" /> <asp:TextBox ID="txtNewsName" runat="server" /><br />
  查找新闻 <asp:TextBox ID="txtFindKeywords" runat="server" /> <asp:Button ID="btnFindNews" runat="server" Text="查找" OnClick="btnFindNews_Click" />
  <asp:Repeater ID="rptFound" runat="server" OnItemCommand="rptFound_ItemCommand">
  <HeaderTemplate><ul></HeaderTemplate>
  <ItemTemplate><li><asp:LinkButton ID="lnkPick" runat="server" CommandArgument='<%# Eval("newsid") %>' CommandName='<%# Eval("title") %>'><%# Eval("newsid") %> <%# Eval("title") %></asp:LinkButton></li></ItemTemplate>
  <FooterTemplate></ul></FooterTemplate>
  </asp:Repeater><br />
  <asp:RadioButton ID="rbl1" runat="server" GroupName="linktype" Text="网址" Checked="true" /> <asp:TextBox ID="txturl" runat="server" /></td></tr>
<tr><td>图片</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><%= _Mry_adsDetails != null && !string.IsNullOrEmpty(_Mry_adsDetails.picurl) ? " <a href=\"/uploadfiles/" + _Mry_adsDetails.picurl + "\">" + _Mry_adsDetails.picurl + "</a>" : "" %></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
