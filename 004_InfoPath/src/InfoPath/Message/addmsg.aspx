<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="addmsg.aspx.cs" Inherits="InfoPath.Message.addmsg" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>短消息</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<table>
<tr><td><asp:Label ID="lblTo" runat="server" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_To" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTitle" runat="server" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_Title" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblContent" runat="server" /></td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="Encrypt" runat="server" /></td><td><asp:Label ID="Label7" runat="server" /><asp:TextBox ID="TM1" runat="server" />
<asp:Label ID="LM2" runat="server" /><asp:TextBox ID="TM2" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
</form>
</body>
</html>
