<%@ Page Language="C#" Inherits="NewsHome" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>资讯 - Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<div id="banner"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ImageLinks) %>" /></object></div>
<div id="top">
<asp:Repeater ID="rptTop_ntit" runat="server"><ItemTemplate><h3><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></h3><p><%# Eval("descr") %></p>
</ItemTemplate></asp:Repeater>
<ul>
<asp:Repeater ID="rptTop_lst" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div id="row1">
<div class="cate101"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "101", 2) %></h2>
<asp:Repeater ID="rptList1_tit" runat="server"><ItemTemplate><h3><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></h3><p><%# Eval("descr") %></p>
</ItemTemplate></asp:Repeater>
<ul>
<asp:Repeater ID="rptList1_tit_c" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <img src="/uploadfiles/<%# Eval("picurl") %>" alt="" /></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div class="cate106"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "106", 2) %></h2>
<ul>
<asp:Repeater ID="rptList1_tit_l" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div class="cate112"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "112", 2) %></h2>
<ul>
<asp:Repeater ID="rptList1_tit_r" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
</div>
<div id="row2">
<div class="cate400"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "400", 2) %></h2>
<asp:Repeater ID="rptList2_tit" runat="server"><ItemTemplate><h3><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></h3><p><%# Eval("descr") %></p>
</ItemTemplate></asp:Repeater>
<ul>
<asp:Repeater ID="rptList2_tit_c" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <img src="/uploadfiles/<%# Eval("picurl") %>" alt="" /></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div class="cate104"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "104", 2) %></h2>
<ul>
<asp:Repeater ID="rptList2_tit_l" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div class="cate109"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "109", 2) %></h2>
<ul>
<asp:Repeater ID="rptList2_tit_r" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
</div>
<div id="row3">
<div class="cate108"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "108", 2) %></h2>
<asp:Repeater ID="rptList3_tit" runat="server"><ItemTemplate><h3><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></h3><p><%# Eval("descr") %></p>
</ItemTemplate></asp:Repeater>
<ul>
<asp:Repeater ID="rptList3_tit_c" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a> <img src="/uploadfiles/<%# Eval("picurl") %>" alt="" /></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<div class="cate503"><h2><%= Utils.GetArrText(Utils.arrNewsCategorys, "503", 2) %></h2>
<ul>
<asp:Repeater ID="rptList3_tit_l" runat="server"><ItemTemplate><li><a href="/News/NewsDetail.aspx?id=<%# Eval("newsid") %>"><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
