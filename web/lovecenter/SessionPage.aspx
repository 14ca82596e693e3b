<%@ Page Language="C#" Inherits="lovecenter_SessionPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛会话</title></head>
<body>
<form id="form1" runat="server"><p>论坛会话已连接。<a href="Default.aspx">返回用户中心</a></p></form>
</body>
</html>
