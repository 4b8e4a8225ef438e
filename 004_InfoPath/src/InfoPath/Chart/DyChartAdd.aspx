<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DyChartAdd.aspx.cs" Inherits="InfoPath.Chart.DyChartAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/ColumnSelect.ascx" TagName="ColumnSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titAddApplication" runat="server" Text="动态图表" /></h3>
<asp:Label ID="lblMsg" runat="server" />
<table>
<tr><td><asp:Label ID="lblApplicationID" runat="server" Text="编号" /></td><td><asp:TextBox ID="ApplicationID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCreateDate" runat="server" Text="创建日期" /></td><td><asp:TextBox ID="CreateDate" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblApplicationName" runat="server" Text="名称" /></td><td><asp:TextBox ID="ApplicationName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" Text="说明" /></td><td><asp:TextBox ID="Description" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" Text="提交" OnClick="btnSubmit1_Click" />
<asp:Button ID="btnBack1" runat="server" Text="返回" OnClick="btnBack1_Click" />
<br /><asp:Label ID="lblLinkMenu" runat="server" Text="连接字段" />
<uc1:ColumnSelect ID="ColumnSelect1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" />
<asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
</form>
</body>
</html>
