<%@ Page Language="C#" Inherits="ask_AskPostItemPage" %>
<%@ Register Src="~/ask/AskPostItem.ascx" TagName="AskPostItem" TagPrefix="ask" %>
<ask:AskPostItem ID="AskPostItem1" runat="server" />
