<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="CheckCards.aspx.cs" Inherits="EldaRen.infopath.CheckCards" %>
<%@ Register Src="~/Include/UserSelect.ascx" TagName="UserSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>考勤</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="员工" /><uc1:UserSelect ID="UserSelect1" runat="server" />
<asp:TextBox ID="TextBox2" runat="server" /><asp:Label ID="Label2" runat="server" Text="年" />
<asp:TextBox ID="TextBox3" runat="server" /><asp:Label ID="Label3" runat="server" Text="月" />
<asp:Button ID="Button1" runat="server" Text="查询" />
<h4>上班</h4><asp:DataGrid ID="DataGrid1" runat="server" /><asp:Label ID="Lgrid1" runat="server" />
<h4>下班</h4><asp:DataGrid ID="DataGrid2" runat="server" /><asp:Label ID="Lgrid2" runat="server" />
</form>
</body>
</html>
