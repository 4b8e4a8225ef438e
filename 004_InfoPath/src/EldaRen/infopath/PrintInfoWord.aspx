<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="PrintInfoWord.aspx.cs" Inherits="EldaRen.infopath.PrintInfoWord" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>打印</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" />
</form>
</body>
</html>
