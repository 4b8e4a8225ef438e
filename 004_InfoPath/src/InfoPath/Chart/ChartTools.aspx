<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChartTools.aspx.cs" Inherits="InfoPath.Chart.ChartTools" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript">
// 图表 XML 由 Silverlight 图表显示；这里给出 XML 文件的链接
function Finder(xml, width, height) { document.getElementById('chart').innerHTML = '<a href="' + xml + '">' + xml + '</a>'; }
</script>
</head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:Label ID="Label2" runat="server" />
<table id="mainTable" runat="server">
<tr><td>图表名称</td><td><asp:TextBox ID="TextBox2" runat="server" /></td><td><asp:Label ID="Label34" runat="server" /></td><td><asp:DropDownList ID="ddlchartType" runat="server"><asp:ListItem Value="Column" /><asp:ListItem Value="Bar" /><asp:ListItem Value="Line" /><asp:ListItem Value="Pie" /><asp:ListItem Value="Doughnut" /><asp:ListItem Value="Area" /><asp:ListItem Value="Spline" /><asp:ListItem Value="StackedColumn" /></asp:DropDownList></td></tr>
<tr><td colspan="4"><asp:Label ID="lblConfig" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblWidth" runat="server" /></td><td><asp:TextBox ID="tbxwidth" runat="server" Text="500" /></td><td><asp:Label ID="lblHeight" runat="server" /></td><td><asp:TextBox ID="tbxheight" runat="server" Text="300" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" /></td><td><asp:TextBox ID="TextBox3" runat="server" /></td><td><asp:Label ID="Label4" runat="server" /></td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" /></td><td><asp:TextBox ID="TextBox5" runat="server" /></td><td><asp:Label ID="Label6" runat="server" /></td><td><asp:TextBox ID="TextBox6" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label7" runat="server" /></td><td><asp:TextBox ID="TextBox7" runat="server" /></td><td><asp:Label ID="Label8" runat="server" /></td><td><asp:TextBox ID="TextBox8" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" /></td><td><asp:TextBox ID="TextBox9" runat="server" /></td><td><asp:Label ID="Label10" runat="server" /></td><td><asp:TextBox ID="TextBox10" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label11" runat="server" /></td><td><asp:TextBox ID="TextBox11" runat="server" /></td><td><asp:Label ID="Label12" runat="server" /></td><td><asp:TextBox ID="TextBox12" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label13" runat="server" /></td><td><asp:TextBox ID="TextBox13" runat="server" /></td><td><asp:Label ID="Label14" runat="server" /></td><td><asp:TextBox ID="TextBox14" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label15" runat="server" /></td><td><asp:TextBox ID="TextBox15" runat="server" /></td><td><asp:Label ID="Label16" runat="server" /></td><td><asp:TextBox ID="TextBox16" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label17" runat="server" /></td><td><asp:TextBox ID="TextBox17" runat="server" /></td><td><asp:Label ID="Label18" runat="server" /></td><td><asp:TextBox ID="TextBox18" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label19" runat="server" /></td><td><asp:TextBox ID="TextBox19" runat="server" /></td><td><asp:Label ID="Label20" runat="server" /></td><td><asp:TextBox ID="TextBox20" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label21" runat="server" /></td><td><asp:TextBox ID="TextBox21" runat="server" /></td><td><asp:Label ID="Label22" runat="server" /></td><td><asp:TextBox ID="TextBox22" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label23" runat="server" /></td><td><asp:TextBox ID="TextBox23" runat="server" /></td><td><asp:Label ID="Label24" runat="server" /></td><td><asp:TextBox ID="TextBox24" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label25" runat="server" /></td><td><asp:TextBox ID="TextBox25" runat="server" /></td><td><asp:Label ID="Label26" runat="server" /></td><td><asp:TextBox ID="TextBox26" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label28" runat="server" /></td><td><asp:TextBox ID="TextBox27" runat="server" /></td><td><asp:Label ID="Label30" runat="server" /></td><td><asp:TextBox ID="TextBox28" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label31" runat="server" /></td><td><asp:TextBox ID="TextBox29" runat="server" /></td><td><asp:Label ID="Label32" runat="server" /></td><td><asp:TextBox ID="TextBox30" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label35" runat="server" /></td><td><asp:TextBox ID="TextBox31" runat="server" /></td><td><asp:Label ID="Label36" runat="server" /></td><td><asp:TextBox ID="TextBox32" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label37" runat="server" /></td><td><asp:TextBox ID="TextBox33" runat="server" /></td><td><asp:Label ID="Label38" runat="server" /></td><td><asp:TextBox ID="TextBox34" runat="server" /></td></tr>
<tr><td colspan="4"><asp:Button ID="Button1" runat="server" OnClick="Button1_Click" /><asp:Button ID="Button2" runat="server" OnClick="Button2_Click" /><asp:Button ID="Button3" runat="server" OnClick="Button3_Click" /></td></tr>
</table>
<div id="chart"></div>
</form>
</body>
</html>
