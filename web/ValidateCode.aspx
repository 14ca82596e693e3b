<%@ Page Language="C#" Inherits="ValidateCode" %>
