<%@ Page Language="C#" Inherits="lovecenter_BusinessQuestionsManage" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= IsMyPost ? "查看咨询" : "查看/答复咨询" %></h3>
    <p><a href="BusinessQuestionsList.aspx<%= IsMyPost ? "?act=mypost" : "" %>">返回咨询列表</a></p>
    <table id="question">
        <tr><td>商家</td><td><%= HttpUtility.HtmlEncode(Comname) %></td></tr>
        <tr><td>咨询人</td><td><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.postuname) %></td></tr>
        <tr><td>电话</td><td><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.tel) %></td></tr>
        <tr><td>QQ</td><td><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.qq) %></td></tr>
        <tr><td>E-mail</td><td><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.email) %></td></tr>
        <tr><td>内容</td><td><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.content) %></td></tr>
        <tr><td>时间</td><td><%= _Mry_businessquestionsDetails.postdate %></td></tr>
    </table>
    <% if (IsMyPost) { %>
    <p>商家答复：<span id="ask"><%= HttpUtility.HtmlEncode(_Mry_businessquestionsDetails.ask) %></span></p>
    <% } else { %>
    <p>答复：<asp:TextBox ID="txtask" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
    <p><asp:Button ID="btnOK" runat="server" Text="答复" OnClick="btnOK_Click" /></p>
    <% } %>
</asp:Content>
