<%@ Page Language="C#" Inherits="admin_ADManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>广告位</h2>
<p>各广告位的广告: 列出或修改该广告位的第一条广告。 <a href="Mry_adsManage.aspx">新增广告信息</a></p>
<table border="1">
<tr><th>广告位</th><th>位置</th><th>操作</th></tr>
<% foreach (string[] slot in new string[][] {
    new string[] { "HOME-A-", "首页 A 区 (HOME-A-1, HOME-A-2 …)" },
    new string[] { "HOME-B-1", "首页 B 区 1" }, new string[] { "HOME-B-2", "首页 B 区 2" }, new string[] { "HOME-B-3", "首页 B 区 3" },
    new string[] { "HOME-B-4", "首页 B 区 4" }, new string[] { "HOME-B-5", "首页 B 区 5" }, new string[] { "HOME-B-6", "首页 B 区 6" },
    new string[] { "newshome-scroll-", "新闻首页滚动 (newshome-scroll-1 …)" },
    new string[] { "personphotos-topad-", "会员照片页顶部" },
    new string[] { "picturelibs-topad-", "图库页顶部" } }) { %>
<tr><td><%= slot[0] %></td><td><%= slot[1] %></td>
<td><a href="Mry_adslist.aspx?keywords=<%= Server.UrlEncode(slot[0]) %>">列表</a> <a href="Mry_adsManage.aspx?keyword=<%= Server.UrlEncode(slot[0]) %>">修改</a></td></tr>
<% } %>
</table>
</asp:Content>
