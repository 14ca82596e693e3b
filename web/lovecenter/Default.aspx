<%@ Page Language="C#" Inherits="lovecenter_Default" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="用户中心" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>用户中心</h2>
<div id="profile">
<p>用户名：<span id="username"><%= HttpUtility.HtmlEncode(Convert.ToString(userDr["username"])) %></span> Email：<%= HttpUtility.HtmlEncode(Convert.ToString(userDr["email"])) %> 所在地：<%= HttpUtility.HtmlEncode(Convert.ToString(userDr["location"])) %></p>
<p>注册时间：<%= userDr["joindate"] %> 发帖：<%= userDr["posts"] %> 积分：<%= userDr["credits"] %></p>
<% if (personDetail != null) { %>
<p id="person">照片：<%= personDetail.picount %> 相册：<%= personDetail.albumcount %> 访问：<%= personDetail.visits %>
订婚日期：<%= personDetail.engagementdate.Year == Utils.MinDate.Year ? "未设置" : personDetail.engagementdate.ToString("yyyy-MM-dd") %>
结婚日期：<%= personDetail.marrydate.Year == Utils.MinDate.Year ? "未设置" : personDetail.marrydate.ToString("yyyy-MM-dd") %> <a href="PersonInfo.aspx">修改</a></p>
<% } %>
<% if (businessDetail != null) { %>
<p id="business">商家：<%= HttpUtility.HtmlEncode(businessDetail.companyname) %> 照片：<%= businessDetail.photocount %> 优惠券：<%= businessDetail.couponcount %> 访问：<%= businessDetail.visits %> <a href="BusinessInfo.aspx">修改</a></p>
<% } %>
</div>
<p id="totals"><a href="BusinessQuestionsList.aspx?act=mypost">我的咨询</a>：<span id="total_leavewords"><%= total_leavewords %></span>
<% if (businessDetail != null) { %> <a href="BusinessQuestionsList.aspx">待回复咨询</a>：<span id="total_freebacks"><%= total_freebacks %></span><% } %>
 资讯评论：<span id="total_newslw"><%= total_newslw %></span></p>
<h3><a href="Message.aspx">短消息</a></h3>
<ul id="messages">
<asp:Repeater ID="rptMessage" runat="server"><ItemTemplate><li><%# Convert.ToInt32(Eval("new")) == 1 ? "[新]" : "" %><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("subject"))) %> — <%# HttpUtility.HtmlEncode(Convert.ToString(Eval("msgfrom"))) %> <%# Eval("postdatetime") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<h3><a href="Thread.aspx">我的帖子</a></h3>
<ul id="posts">
<asp:Repeater ID="rptPosts" runat="server"><ItemTemplate><li><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("title"))) %> <%# Eval("postdatetime") %> 最后回复：<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("lastposter"))) %></li>
</ItemTemplate></asp:Repeater>
</ul>
<h3>最近访客</h3>
<ul id="visits">
<asp:Repeater ID="rptVisits" runat="server"><ItemTemplate><li><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("[name]"))) %> <%# Eval("[date]") %></li>
</ItemTemplate></asp:Repeater>
</ul>
<h3>最新会员</h3>
<ul id="regs">
<asp:Repeater ID="rptRegs" runat="server"><ItemTemplate><li><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("USERNAME"))) %> <%# Eval("joindate") %></li>
</ItemTemplate></asp:Repeater>
</ul>
</asp:Content>
