<%@ Page Language="C#" Inherits="admin_NewsManage" MasterPageFile="~/admini/Admin_MasterPage.master" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2><%= Request.QueryString["id"] == null ? "新增" : "修改" %>新闻</h2>
<p><a href="mry_newslist.aspx">新闻列表</a></p>
<table>
<tr><td>分类</td><td><select id="cIds" runat="server"><option value="1,101">婚嫁资讯 - 婚嫁新闻</option><option value="1,104">婚嫁资讯 - 婚礼策划</option><option value="1,106">婚嫁资讯 - 婚戒珠宝</option><option value="1,108">婚嫁资讯 - 新娘美容</option><option value="1,109">婚嫁资讯 - 婚宴酒店</option><option value="1,112">婚嫁资讯 - 情感驿站</option><option value="2,201">婚后生活 - 家居装修</option><option value="2,202">婚后生活 - 孕育宝宝</option><option value="3,301">网站公告 - 网站公告</option><option value="4,400">婚纱摄影 - 婚纱摄影</option><option value="4,401">婚纱摄影 - 婚纱礼服</option><option value="5,501">蜜月旅游 - 国内蜜月</option><option value="5,503">蜜月旅游 - 海外蜜月</option><option value="0,0">未分类</option></select></td></tr>
<tr><td>标题</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
<tr><td>摘要</td><td><asp:TextBox ID="txtdescr" runat="server" TextMode="MultiLine" /> (空则取正文前 200 字)</td></tr>
<tr><td>关键字</td><td><asp:TextBox ID="txtkeywords" runat="server" /></td></tr>
<tr><td>来源</td><td><asp:TextBox ID="txtnewssource" runat="server" /></td></tr>
<tr><td>编辑</td><td><asp:TextBox ID="txteditorname" runat="server" /></td></tr>
<tr><td>正文</td><td><textarea id="editContent" runat="server" rows="10" cols="60"></textarea></td></tr>
<tr><td>推荐</td><td><asp:CheckBox ID="chkrecommand" runat="server" /></td></tr>
<tr><td>复制远程图片</td><td><asp:CheckBox ID="chkAutoCopy" runat="server" /></td></tr>
<tr><td>缩略图</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><%= mry_newsDetails != null && !string.IsNullOrEmpty(mry_newsDetails.picurl) ? " <a href=\"/uploadfiles/" + mry_newsDetails.picurl + "\">" + mry_newsDetails.picurl + "</a>" : "" %></td></tr>
</table>
<asp:LinkButton ID="btnOK" runat="server" OnClick="btnOK_Click">保存</asp:LinkButton>
</asp:Content>
