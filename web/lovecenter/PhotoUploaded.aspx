<%@ Page Language="C#" Inherits="lovecenter_PhotoUploaded" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="填写照片说明" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>照片上传成功，请填写照片说明</h2>
<table>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate>
<tr><td><img src="/uploadfiles/<%# Eval("photourl") %>_200x200.jpg" alt="" /></td>
<td><asp:HiddenField ID="hidID" runat="server" Value='<%# Eval("photoid") %>' /><asp:TextBox ID="txtDescr" runat="server" Text='<%# Eval("descr") %>' MaxLength="500" /></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /> <a href="Photos.aspx?albumid=<%= HttpUtility.UrlEncode(Request.QueryString["albumid"] ?? "") %>">跳过</a></p>
</asp:Content>
