<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChatRoom.aspx.cs" Inherits="InfoPath.Chat.ChatRoom" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>聊天室</title></head>
<body>
<form id="form1" runat="server">
<textarea id="msg" runat="server" rows="4" cols="60"></textarea><br />
<asp:CheckBox ID="DeptPublic" runat="server" Text="部门公开" />
<asp:CheckBox ID="BranchPublic" runat="server" Text="分公司公开" />
<asp:Button ID="Button1" runat="server" Text="发送" OnClick="Button1_Click" />
</form>
</body>
</html>
