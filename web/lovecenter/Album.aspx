<%@ Page Language="C#" Inherits="lovecenter_Album" MasterPageFile="~/lovecenter/LoveCenterMaster.Master" Title="我的相册" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>我的相册</h2>
<p><a href="PersonAlbumEdit.aspx">新建相册</a> <a href="PhotoUpload.aspx">上传照片</a></p>
<table>
<tr><th>封面</th><th>相册</th><th>照片数</th><th>操作</th></tr>
<asp:Repeater ID="rptMain" runat="server" OnItemCommand="rptMain_ItemCommand"><ItemTemplate>
<tr><td><%# Convert.ToString(Eval("picurl")) == "" ? "" : "<img src=\"/uploadfiles/" + Eval("picurl") + "_200x200.jpg\" alt=\"\" />" %></td>
<td><a href="Photos.aspx?albumid=<%# Eval("albumid") %>"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("albumname"))) %></a></td><td><%# Eval("photocount") %></td>
<td><a href="PhotoUpload.aspx?albumid=<%# Eval("albumid") %>">上传照片</a> <a href="PersonAlbumEdit.aspx?id=<%# Eval("albumid") %>">修改</a>
<asp:LinkButton ID="lnkDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("albumid") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</asp:Content>
