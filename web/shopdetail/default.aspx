<%@ Page Language="C#" Inherits="ShopDetail" MasterPageFile="~/shopdetail/MasterPage.master" %>
<%@ Register Src="~/inc/ParamPageNavigator.ascx" TagName="ParamPageNavigator" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div id="banner"><object type="application/x-shockwave-flash" data="/images/bcastr.swf"><param name="flashvars" value="bcastr_file=<%= HttpUtility.HtmlAttributeEncode(ImageLinks) %>" /></object></div>
<h2>商家活动</h2>
<ul id="activitys">
<asp:Repeater ID="rptActivitys" runat="server"><ItemTemplate>
<li><a href="/vip/<%= buid %>/act_<%# Eval("activityid") %>.html"><%# HttpUtility.HtmlEncode(Eval("activityname")) %></a> <%# Eval("startdate", "{0:yyyy-MM-dd}") %> ~ <%# Eval("enddate", "{0:yyyy-MM-dd}") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<p><a href="/shopdetail/Activitys.aspx?buid=<%= buid %>">更多活动</a></p>
<h2>商家相册</h2>
<ul id="albums">
<asp:Repeater ID="rptAlbums" runat="server"><ItemTemplate>
<li><a href="/shopdetail/Photos.aspx?buid=<%= buid %>&amp;albumid=<%# Eval("albumid") %>"><%# HttpUtility.HtmlEncode(Eval("albumname")) %></a> (<%# Eval("photocount") %>)</li>
</ItemTemplate></asp:Repeater>
</ul>
<h2>咨询留言</h2>
<asp:Repeater ID="rptLevewords" runat="server"><ItemTemplate>
<div class="leaveword">
<p><b><%# HttpUtility.HtmlEncode(Eval("postuname")) %></b> <%# Eval("postdate", "{0:yyyy-MM-dd HH:mm}") %></p>
<p><%# HttpUtility.HtmlEncode(Eval("content")) %></p>
<%# Convert.ToString(Eval("ask")) == "" ? "" : "<p class=\"ask\">商家回复：" + HttpUtility.HtmlEncode(Eval("ask")) + "</p>" %>
</div>
</ItemTemplate></asp:Repeater>
<uc1:ParamPageNavigator ID="ParamPageNavigator1" runat="server" />
<h2>我要咨询</h2>
<% if (Message != "") { %><p id="message"><%= HttpUtility.HtmlEncode(Message) %></p><% } %>
<% if (!string.IsNullOrEmpty(Request.QueryString["msg"])) { %><p id="msg"><%= HttpUtility.HtmlEncode(Request.QueryString["msg"]) %></p><% } %>
<p>姓名：<asp:TextBox ID="txtpostuname" runat="server" /></p>
<p>电话：<asp:TextBox ID="txttel" runat="server" /></p>
<p>QQ：<asp:TextBox ID="txtqq" runat="server" /></p>
<p>MSN：<asp:TextBox ID="txtmsn" runat="server" /></p>
<p>Email：<asp:TextBox ID="txtEmail" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="50" /></p>
<p>验证码：<asp:TextBox ID="txtCheckcode" runat="server" Columns="6" /> <img src="/ValidateCode.aspx" alt="验证码" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" /></p>
</asp:Content>
