<%@ Page Language="C#" Inherits="picturelibs_Default" %>
<%@ Register Src="~/inc/PageHead.ascx" TagName="PageHead" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/picturelibs/Left.ascx" TagName="Left" TagPrefix="uc1" %>
<%@ Register Src="~/inc/PageFooter.ascx" TagName="PageFooter" TagPrefix="uc1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>图库 - Marry 婚嫁网</title></head>
<body>
<form id="form1" runat="server">
<uc1:PageHead ID="PageHead1" runat="server" />
<uc1:Top ID="Top1" runat="server" />
<uc1:Left ID="Left1" runat="server" />
<div id="scrollad"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Imgs) %>&amp;bcastr_link=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Navs) %>&amp;bcastr_title=<%= HttpUtility.HtmlAttributeEncode(ScrollAd_Texts) %>" /></object></div>
<div id="albums"><h3>最新图集</h3>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li class="album"><a href="/picturelibs/Photo.aspx?albumid=<%# Eval("albumid") %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <a href="/vip/<%# Eval("buid") %>/"><%# HttpUtility.HtmlEncode(Eval("companyname").ToString()) %></a> <%# Eval("photocount") %>张</li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
<uc1:PageFooter ID="PageFooter1" runat="server" />
</form>
</body>
</html>
