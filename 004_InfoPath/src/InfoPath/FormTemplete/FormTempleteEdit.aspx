<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FormTempleteEdit.aspx.cs" Inherits="InfoPath.FormTemplete.FormTempleteEdit" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titAddGridTable" runat="server" /></h3>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /><asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="lblColumnName" runat="server" /></td><td><asp:TextBox ID="ControlName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLabelMSG" runat="server" /></td><td><asp:TextBox ID="LableMessage" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblControlType" runat="server" /></td><td><asp:RadioButtonList ID="ControlType" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="Label" Text="标签" /><asp:ListItem Value="LabelText" Text="文本框" Selected="True" /><asp:ListItem Value="LabelCheckBox" Text="选择框" /><asp:ListItem Value="DateText" Text="日期框" />
</asp:RadioButtonList></td></tr>
<tr><td><asp:Label ID="textboxtype" runat="server" /></td><td><asp:RadioButtonList ID="rblTextBox" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblTextBox_SelectedIndexChanged">
<asp:ListItem Value="0" Text="单行无标题" /><asp:ListItem Value="1" Text="单行" /><asp:ListItem Value="2" Text="多行" />
</asp:RadioButtonList></td></tr>
<tr><td><asp:Label ID="lblColumnType" runat="server" /></td><td><asp:RadioButtonList ID="ColumnType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="ColumnType_SelectedIndexChanged">
<asp:ListItem Value="nvarchar" Text="nvarchar" Selected="True" /><asp:ListItem Value="int" Text="int" /><asp:ListItem Value="ntext" Text="ntext" /><asp:ListItem Value="decimal" Text="decimal" /><asp:ListItem Value="varchar" Text="varchar" />
</asp:RadioButtonList></td></tr>
<tr><td><asp:Label ID="lblColumnSize" runat="server" /></td><td><asp:TextBox ID="ColumnSize" runat="server" Text="50" /></td></tr>
<tr><td>可为空</td><td><asp:TextBox ID="IsNull" runat="server" Text="Y" /></td></tr>
<tr><td><asp:Label ID="lblCanvasTop" runat="server" /></td><td><asp:TextBox ID="CanvasTop" runat="server" Text="0" /></td></tr>
<tr><td><asp:Label ID="lblCanvasLeft" runat="server" /></td><td><asp:TextBox ID="CanvasLeft" runat="server" Text="0" /></td></tr>
<tr><td><asp:Label ID="lblWidth" runat="server" /></td><td><asp:TextBox ID="Width" runat="server" Text="200" /></td></tr>
<tr><td><asp:Label ID="lblHeight" runat="server" /></td><td><asp:TextBox ID="Height" runat="server" Text="38" /></td></tr>
<tr><td><asp:Label ID="lblMsgHeight" runat="server" /></td><td><asp:TextBox ID="MsgHeight" runat="server" Text="15" /></td></tr>
<tr><td><asp:Label ID="lblFontSize" runat="server" /></td><td><asp:TextBox ID="FontSize" runat="server" Text="11" /></td></tr>
<tr><td>透明度</td><td><asp:TextBox ID="ControlOpacity" runat="server" Text="1" /></td></tr>
<tr><td><asp:Label ID="lblColor" runat="server" /></td><td><asp:TextBox ID="Color" runat="server" Text="#FF000000" /></td></tr>
<tr><td><asp:Label ID="lblDefaultValue" runat="server" /></td><td><asp:TextBox ID="DefaultValue" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblExpression" runat="server" /></td><td><asp:TextBox ID="Expression" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblItemConfigType" runat="server" /></td><td><asp:DropDownList ID="ItemConfigType" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIsHide" runat="server" /></td><td><asp:CheckBox ID="IsHide" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /><asp:Button ID="btnBack1" runat="server" OnClick="btnBack1_Click" />
</form>
</body>
</html>
