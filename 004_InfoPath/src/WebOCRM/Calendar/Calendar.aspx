<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Calendar.aspx.cs" Inherits="WebOCRM.Calendar.Calendar" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>选择日期</title>
<script type="text/javascript">function CloseWindow() { window.close(); }</script>
</head>
<body>
<form id="Calendar" runat="server">
<asp:DropDownList ID="MonthSelect" runat="server" AutoPostBack="true" /><asp:DropDownList ID="YearSelect" runat="server" AutoPostBack="true" />
<asp:Calendar ID="Cal" runat="server" />
<asp:CheckBox ID="CheckBox1" runat="server" AutoPostBack="true" Text="不含带时间" />
<asp:Label ID="lblDate" runat="server" /><input id="datechosen" type="hidden" runat="server" />
<asp:Button ID="OKButton" runat="server" Text="确定" /><asp:Button ID="Button1" runat="server" Text="关闭" />
</form>
</body>
</html>
