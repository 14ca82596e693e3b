<%@ Page Language="C#" Inherits="Mry_businessuserManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>商家用户</h2>
<p><a href="Mry_businessuserlist.aspx">商家用户列表</a></p>
<table>
<tr><td>大类</td><td><asp:TextBox ID="txtparentcid" runat="server" Text="0" /></td></tr>
<tr><td>小类</td><td><asp:TextBox ID="txtcid" runat="server" Text="0" /></td></tr>
<tr><td>论坛用户编号</td><td><asp:TextBox ID="txtbbsuid" runat="server" /></td></tr>
<tr><td>公司名称</td><td><asp:TextBox ID="txtcompanyname" runat="server" /></td></tr>
<tr><td>Logo</td><td><asp:TextBox ID="txtlogo" runat="server" /></td></tr>
<tr><td>VIP 等级</td><td><asp:TextBox ID="txtviplevel" runat="server" Text="0" /></td></tr>
<tr><td>营业时间</td><td><asp:TextBox ID="txtofficetimes" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="txttel" runat="server" /></td></tr>
<tr><td>传真</td><td><asp:TextBox ID="txtFax" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="txtmobile" runat="server" /></td></tr>
<tr><td>网址</td><td><asp:TextBox ID="txtsiteurl" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="txtaddress" runat="server" /></td></tr>
<tr><td>省份</td><td><asp:TextBox ID="txtprivince" runat="server" /></td></tr>
<tr><td>城市</td><td><asp:TextBox ID="txtcity" runat="server" /></td></tr>
<tr><td>QQ</td><td><asp:TextBox ID="txtqq" runat="server" /></td></tr>
<tr><td>MSN</td><td><asp:TextBox ID="txtmsn" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:TextBox ID="txtcontact" runat="server" /></td></tr>
<tr><td>介绍文件</td><td><asp:TextBox ID="txtdescrfile" runat="server" /></td></tr>
<tr><td>价格文件</td><td><asp:TextBox ID="txtpricesfile" runat="server" /></td></tr>
<tr><td>方案文件</td><td><asp:TextBox ID="txtsolutionsfile" runat="server" /></td></tr>
<tr><td>加入日期</td><td><asp:TextBox ID="txtjoindate" runat="server" /></td></tr>
<tr><td>评分人数</td><td><asp:TextBox ID="txtaccesscount" runat="server" Text="0" /></td></tr>
<tr><td>评分</td><td><asp:TextBox ID="txtgrade" runat="server" /></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
<% if (IsPostBack) { %><p>已保存。 <a href="Mry_businessuserlist.aspx">返回列表</a></p><% } %>
</asp:Content>
