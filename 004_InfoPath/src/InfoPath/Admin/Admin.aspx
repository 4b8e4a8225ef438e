<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin.aspx.cs" Inherits="InfoPath.Admin.Admin" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>控制面板</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="amdORG" runat="server" /></h3>
<asp:Image ID="Image1" runat="server" /><a href="Corporation.aspx"><asp:Label ID="titCorporation" runat="server" /></a>
<asp:Image ID="Image2" runat="server" /><a href="Branch.aspx"><asp:Label ID="titBranch" runat="server" /></a>
<asp:Image ID="Image3" runat="server" /><a href="Dept.aspx"><asp:Label ID="titDept" runat="server" /></a>
<asp:Image ID="Image4" runat="server" /><a href="User.aspx"><asp:Label ID="titUser" runat="server" /></a>
<h3><asp:Label ID="admData" runat="server" /></h3>
<asp:Image ID="Image8" runat="server" /><a href="../Inside/TreeItem.aspx"><asp:Label ID="titTreeItem" runat="server" /></a>
<asp:Image ID="Image9" runat="server" /><a href="../FormTemplete/TempleteList.aspx"><asp:Label ID="titFormTemplete" runat="server" /></a>
<asp:Image ID="Image11" runat="server" /><a href="../DataGridTemplete/GridTableList.aspx"><asp:Label ID="titDataGridTemplete" runat="server" /></a>
<asp:Image ID="Image6" runat="server" /><asp:Label ID="titHtml" runat="server" />
<asp:Image ID="Image10" runat="server" /><asp:Label ID="titFormTable" runat="server" />
<asp:Image ID="Image5" runat="server" /><asp:Label ID="wf" runat="server" />
<asp:Image ID="Image24" runat="server" /><asp:Image ID="Image26" runat="server" />
<asp:Image ID="Image17" runat="server" /><asp:Label ID="SQLreport" runat="server" />
<asp:Image ID="Image18" runat="server" /><asp:Label ID="SQLChart" runat="server" />
<asp:Image ID="Image16" runat="server" /><asp:Label ID="titChartStatic" runat="server" /> <asp:Label ID="titChart" runat="server" />
<asp:Label ID="ExcelTemplete" runat="server" />
<asp:ImageButton ID="ImageButton2" runat="server" OnClick="ImageButton1_Click" />
<h3><asp:Label ID="admRole" runat="server" /></h3>
<asp:Image ID="Image7" runat="server" /><a href="Application.aspx"><asp:Label ID="titApplication" runat="server" /></a>
<asp:Image ID="Image13" runat="server" /><a href="Role.aspx"><asp:Label ID="titRole" runat="server" /></a>
<asp:Image ID="Image14" runat="server" /><a href="User.aspx"><asp:Label ID="titUser1" runat="server" /></a>
<asp:Image ID="Image19" runat="server" /><asp:Label ID="titSetup" runat="server" />
<asp:Image ID="Image15" runat="server" /><asp:Label ID="wfrule" runat="server" />
<h3><asp:Label ID="admOther" runat="server" /></h3>
<asp:Image ID="Image23" runat="server" /><a href="../Inside/UserConfig.aspx"><asp:Label ID="titConfig" runat="server" /></a>
<asp:Image ID="Image25" runat="server" /><a href="../Language/Language.aspx"><asp:Label ID="titLanguage" runat="server" /></a>
<asp:Image ID="Image20" runat="server" /><a href="../Help/Help.aspx"><asp:Label ID="titHelp" runat="server" /></a>
<asp:Image ID="Image22" runat="server" /><a href="ViewLogin.aspx"><asp:Label ID="titLogLogin" runat="server" /></a>
<asp:Image ID="Image12" runat="server" /><asp:Label ID="Label1" runat="server" />
<a id="linkus" runat="server"><asp:Image ID="Image21" runat="server" /><asp:Label ID="crmwin" runat="server" /></a>
</form>
</body>
</html>
