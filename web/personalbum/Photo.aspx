<%@ Page Language="C#" Inherits="personalbum_Photo" MasterPageFile="~/personalbum/MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<% if (_Mry_personphotoDetails.photoid > 0) { %>
<div id="path"><a href="/personalbum/PhotoList.aspx?id=<%= _Mry_personalbumDetails.albumid %>&amp;uid=<%= _Mry_personphotoDetails.puid %>"><%= HttpUtility.HtmlEncode(_Mry_personalbumDetails.albumname) %></a></div>
<div id="photo">
<a href="/uploadfiles/<%= _Mry_personphotoDetails.photourl %>"><img src="/uploadfiles/<%= _Mry_personphotoDetails.photourl %>_640x480.jpg" alt="<%= HttpUtility.HtmlAttributeEncode(_Mry_personphotoDetails.descr) %>" /></a>
<p class="descr"><%= HttpUtility.HtmlEncode(_Mry_personphotoDetails.descr) %></p>
<p>浏览 <%= _Mry_personphotoDetails.clicks %> 次</p>
</div>
<div id="prev">上一张：<% if (PrevImgID != null) { %><a href="/personalbum/Photo.aspx?id=<%= PrevImgID %>&amp;uid=<%= _Mry_personphotoDetails.puid %>"><img src="/uploadfiles/<%= PrevImg %>_200x200.jpg" alt="" /><%= HttpUtility.HtmlEncode(PrevName) %></a><% } else { %>没有了<% } %></div>
<div id="next">下一张：<% if (nextImgID != null) { %><a href="/personalbum/Photo.aspx?id=<%= nextImgID %>&amp;uid=<%= _Mry_personphotoDetails.puid %>"><img src="/uploadfiles/<%= nextImg %>_200x200.jpg" alt="" /><%= HttpUtility.HtmlEncode(nextName) %></a><% } else { %>没有了<% } %></div>
<% } else { %><p class="empty">没有找到该照片</p><% } %>
<div id="albums"><h3>相册</h3>
<ul>
<asp:Repeater ID="rptMain" runat="server"><ItemTemplate><li><a href="/personalbum/PhotoList.aspx?id=<%# Eval("albumid") %>&amp;uid=<%= _Mry_personphotoDetails.puid %>"><img src="/uploadfiles/<%# Eval("picurl") %>_200x200.jpg" alt="" /><%# HttpUtility.HtmlEncode(Eval("albumname").ToString()) %></a> <%# Eval("photocount") %>张</li>
</ItemTemplate></asp:Repeater>
</ul>
</div>
</asp:Content>
