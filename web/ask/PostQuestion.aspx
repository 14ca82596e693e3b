<%@ Page Language="C#" Inherits="ask_PostQuestion" %>
<html>
<head><title>我要提问 - 结婚问答</title></head>
<body>
<p><a href="/ask/">问答首页</a></p>
<form id="form1" runat="server">
<p>问题：<asp:TextBox ID="txtSubject" runat="server" Columns="60" /></p>
<p>分类：<select onchange="document.getElementById('cIds').value=this.value"><option value="">请选择分类</option>
<% foreach (string[] c in Utils.arrAskCategorys) { if (c[1] == "0") continue; %><option value="<%= c[1] %>,<%= c[0] %>"><%= Utils.GetArrText(Utils.arrAskCategorys, c[1], 2) %> - <%= c[2] %></option>
<% } %></select><input type="hidden" id="cIds" runat="server" /></p>
<p>内容：<br /><textarea id="editContent" runat="server" rows="10" cols="60"></textarea></p>
<p>关键字：<asp:TextBox ID="txtKeywords" runat="server" /></p>
<p>悬赏分：<asp:DropDownList ID="ddlStore" runat="server">
<asp:ListItem>0</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>100</asp:ListItem>
</asp:DropDownList> <asp:CheckBox ID="chkNick" runat="server" Text="匿名提问" /></p>
<p>验证码：<asp:TextBox ID="txtValidateCode" runat="server" Columns="6" /> <img src="/ValidateCode.aspx" alt="验证码" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="提交问题" OnClick="btnSubmit_Click" /></p>
</form>
</body>
</html>
