<%@ Page Language="C#" Inherits="CssTest" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>CssTest</title></head>
<body>
<p>images/ent_inc2.gif → upload/test.jpg (100×150, MT_LOCK_MIN)</p>
<img src="/images/ent_inc2.gif" alt="original" />
<img src="/upload/test.jpg" alt="thumbnail" />
</body>
</html>
