<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReminderList.aspx.cs" Inherits="InfoPath.Reminder.ReminderList" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>提醒</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
