<%@ Page Language="C#" Inherits="lovecenter_BusinessInfo" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= PageTitle %></h3>
    <table>
        <tr><td>分类</td><td><asp:HiddenField ID="hidCid" runat="server" /><select id="selCid" onchange="document.getElementById('<%= hidCid.ClientID %>').value=this.value"><option value="0,0">请选择</option>
<% foreach (string[] c in Utils.arrBusinessCategorys) if (c[1] != "0") { %><option value="<%= c[1] %>,<%= c[0] %>"<%= hidCid.Value == c[1] + "," + c[0] ? " selected=\"selected\"" : "" %>><%= c[2] %></option><% } %></select></td></tr>
        <tr><td>地区</td><td><asp:HiddenField ID="hidArea" runat="server" />省 <input id="txtProvince" value="<%= HttpUtility.HtmlAttributeEncode(hidArea.Value.Split(',')[0]) %>" onchange="setArea()" /> 市 <input id="txtCity" value="<%= HttpUtility.HtmlAttributeEncode(hidArea.Value.Split(',')[1]) %>" onchange="setArea()" />
            <script type="text/javascript">function setArea() { document.getElementById('<%= hidArea.ClientID %>').value = document.getElementById('txtProvince').value + ',' + document.getElementById('txtCity').value; }</script></td></tr>
        <tr><td>公司名称</td><td><asp:TextBox ID="txtcompanyname" runat="server" /></td></tr>
        <tr><td>营业时间</td><td><asp:TextBox ID="txtofficetimes" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="txttel" runat="server" /></td></tr>
        <tr><td>传真</td><td><asp:TextBox ID="txtFax" runat="server" /></td></tr>
        <tr><td>E-mail</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
        <tr><td>手机</td><td><asp:TextBox ID="txtmobile" runat="server" /></td></tr>
        <tr><td>网址</td><td><asp:TextBox ID="txtsiteurl" runat="server" /></td></tr>
        <tr><td>地址</td><td><asp:TextBox ID="txtaddress" runat="server" /></td></tr>
        <tr><td>QQ</td><td><asp:TextBox ID="txtqq" runat="server" /></td></tr>
        <tr><td>MSN</td><td><asp:TextBox ID="txtmsn" runat="server" /></td></tr>
        <tr><td>联系人</td><td><asp:TextBox ID="txtcontact" runat="server" /></td></tr>
        <tr><td>商家介绍</td><td><textarea id="txtdescrfile" runat="server" rows="6" cols="60"></textarea></td></tr>
        <tr><td>价格</td><td><textarea id="txtpricesfile" runat="server" rows="6" cols="60"></textarea></td></tr>
        <tr><td>服务方案</td><td><textarea id="txtsolutionsfile" runat="server" rows="6" cols="60"></textarea></td></tr>
        <tr><td>Logo</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><% if (!string.IsNullOrEmpty(_Mry_businessuserDetails.logo)) { %> <a id="logo" href="/uploadfiles/<%= _Mry_businessuserDetails.logo %>">当前Logo</a> <a id="smalllogo" href="/uploadfiles/<%= _Mry_businessuserDetails.logo %>_small.jpg">小Logo</a><% } %></td></tr>
        <tr><td>小Logo</td><td><asp:FileUpload ID="FileUpload3" runat="server" /></td></tr>
        <tr><td>横幅</td><td><asp:FileUpload ID="FileUpload2" runat="server" /> <a id="sign" href="/uploadfiles/sign/<%= _Mry_businessuserDetails.buid %>.jpg">当前横幅</a></td></tr>
    </table>
    <p><asp:Button ID="btnOK" runat="server" Text="保存" OnClick="btnOK_Click" /></p>
</asp:Content>
