<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfopathDChart.aspx.cs" Inherits="InfoPath.Include.InfopathDChart" %>
<%@ Register Src="Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title>
<script type="text/javascript">
// 图表 XML 由 Silverlight 图表显示；这里给出 XML 文件的链接
function Finder(xml, width, height) { document.getElementById('chart').innerHTML = '<a href="' + xml + '">' + xml + '</a>'; }
</script>
</head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="Label34" runat="server" /><br />
<asp:DropDownList ID="ddlchartType" runat="server"><asp:ListItem>Pie</asp:ListItem><asp:ListItem>Doughnut</asp:ListItem><asp:ListItem>Column</asp:ListItem><asp:ListItem>Bar</asp:ListItem><asp:ListItem>Line</asp:ListItem></asp:DropDownList>
<asp:Label ID="Label27" runat="server" Text="高" /> <asp:TextBox ID="tbxheight" runat="server" Text="400" />
<asp:Label ID="Label29" runat="server" Text="宽" /> <asp:TextBox ID="tbxwidth" runat="server" Text="600" />
<asp:Button ID="Button1" runat="server" Text="生成" OnClick="Button1_Click" />
<div id="chart"></div>
</form>
</body>
</html>
