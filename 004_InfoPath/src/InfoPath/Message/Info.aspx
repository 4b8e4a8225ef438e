<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info.aspx.cs" Inherits="InfoPath.Message.Info" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>短消息</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<table>
<tr><td><asp:Label ID="Label2" runat="server" Text="发件人" /></td><td><asp:Label ID="Melvovex_TalbeTra_From" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="收件人" /></td><td><asp:Label ID="Melvovex_TalbeTra_To" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="时间" /></td><td><asp:Label ID="Melvovex_TalbeTra_Time" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Email" /></td><td><asp:Label ID="Melvovex_TalbeTra_Email" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="标题" /></td><td><asp:Label ID="Melvovex_TalbeTra_Title" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="内容" /></td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="新消息" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="回复" OnClick="Button2_Click" />
<asp:Button ID="Button5" runat="server" Text="解密" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label7" runat="server" Text="密码" /><asp:TextBox ID="TM1" runat="server" />
<asp:Label ID="LM2" runat="server" Text="向量" /><asp:TextBox ID="TM2" runat="server" />
<asp:Button ID="Button4" runat="server" Text="确定" OnClick="Button4_Click" />
</asp:Panel>
<asp:Label ID="Msg" runat="server" />
<br /><asp:Label ID="Label5" runat="server" Text="附件" />
<asp:DataGrid ID="DataGridFile" runat="server" />
</form>
</body>
</html>
