<%@ Control Language="C#" Inherits="inc_UserPlanTask" %>
<div class="userplantask"><a href="/lovecenter/PersonPlans.aspx">我的结婚计划</a></div>
