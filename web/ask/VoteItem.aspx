<%@ Page Language="C#" Inherits="ask_VoteItem" %>
ok
