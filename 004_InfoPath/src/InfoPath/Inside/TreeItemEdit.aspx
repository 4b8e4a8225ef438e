<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TreeItemEdit.aspx.cs" Inherits="InfoPath.Inside.TreeItemEdit" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>菜单项</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="lblAddItem" runat="server" /> <asp:Label ID="Msg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="lblItemName" runat="server" /></td><td><asp:TextBox ID="name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="name" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="lblUrl" runat="server" /></td><td><asp:TextBox ID="url" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblOrderNum" runat="server" /></td><td><asp:DropDownList ID="odr" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblSelIcon" runat="server" /></td><td><asp:DropDownList ID="ddlImgUrl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlImgUrl_SelectedIndexChanged"><asp:ListItem Value="">无</asp:ListItem></asp:DropDownList><asp:Image ID="Image2" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblItemBelong" runat="server" /></td><td><asp:DropDownList ID="ddlFID" runat="server" /><asp:CheckBox ID="CheckBox1" runat="server" /></td></tr>
<tr><td></td><td><asp:CheckBox ID="needcheck" runat="server" Text="需要审核" /><asp:CheckBox ID="needWorkflow" runat="server" Text="需要工作流" /><asp:CheckBox ID="Ckreuse" runat="server" Text="重复使用" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="Button1_Click" />
<asp:Button ID="btnDel" runat="server" Text="删除" CausesValidation="false" OnClick="btnDel_Click" />
<asp:Button ID="Button2" runat="server" CausesValidation="false" OnClick="Button2_Click" />
</form>
</body>
</html>
