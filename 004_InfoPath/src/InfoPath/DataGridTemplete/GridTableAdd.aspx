<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridTableAdd.aspx.cs" Inherits="InfoPath.DataGridTemplete.GridTableAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表格字段</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="titAddGridTable" runat="server" /></h3>
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="lblLabelMSG" runat="server" /></td><td><asp:TextBox ID="LabelMSG" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblColumnName" runat="server" /></td><td><asp:TextBox ID="ColumnName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblColumnType" runat="server" /></td><td><asp:DropDownList ID="ColumnType" runat="server">
<asp:ListItem Value="nvarchar" /><asp:ListItem Value="int" /><asp:ListItem Value="decimal" /><asp:ListItem Value="float" /><asp:ListItem Value="datetime" /><asp:ListItem Value="ntext" /><asp:ListItem Value="varchar" Text="varchar (附件)" />
</asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblColumnSize" runat="server" /></td><td><asp:TextBox ID="ColumnSize" runat="server" Text="50" /></td></tr>
<tr><td><asp:Label ID="lblIsNull" runat="server" /></td><td><asp:CheckBox ID="IsNull" runat="server" Checked="true" /></td></tr>
<tr><td><asp:Label ID="lblValidate" runat="server" /></td><td><asp:TextBox ID="ValidateRule" runat="server" ToolTip="类型;值;提示，如 NotEmpty;;不能为空" /></td></tr>
<tr><td><asp:Label ID="lblValiValue" runat="server" /></td><td><asp:TextBox ID="ValiValue" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblExpression" runat="server" /></td><td><asp:TextBox ID="Expression" runat="server" ToolTip="[qty]*[price]" /></td></tr>
<tr><td><asp:Label ID="lblItemType" runat="server" /></td><td><asp:DropDownList ID="ItemType" runat="server">
<asp:ListItem Value="" Text="文本框" /><asp:ListItem Value="ddl" Text="下拉框" /><asp:ListItem Value="ckb" Text="复选框" /><asp:ListItem Value="rdb" Text="单选框" /><asp:ListItem Value="EMP" Text="员工" /><asp:ListItem Value="DEP" Text="部门" /><asp:ListItem Value="COP" Text="公司" /><asp:ListItem Value="DAT" Text="数据表" />
</asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblItemConfigType" runat="server" /></td><td><asp:DropDownList ID="ItemConfigType" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBindTable" runat="server" /></td><td><asp:TextBox ID="BindTable" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTextColumn" runat="server" /></td><td><asp:TextBox ID="TextColumn" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblValueColumn" runat="server" /></td><td><asp:TextBox ID="ValueColumn" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIsLookup" runat="server" /></td><td><asp:CheckBox ID="IsLookup" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIsHide" runat="server" /></td><td><asp:CheckBox ID="IsHide" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblWidth" runat="server" /></td><td><asp:TextBox ID="Width" runat="server" Text="100" /></td></tr>
<tr><td><asp:Label ID="lblOrderNum" runat="server" /></td><td><asp:TextBox ID="OrderNum" runat="server" Text="1" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /><asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</form>
</body>
</html>
