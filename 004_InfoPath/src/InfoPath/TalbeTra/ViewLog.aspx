<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ViewLog.aspx.cs" Inherits="InfoPath.TalbeTra.ViewLog" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>系统日志</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="Label1" runat="server" /><asp:TextBox ID="TextBox1" runat="server" /><asp:Button ID="Btsearch" runat="server" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:GridView ID="GridView1" runat="server" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging" />
<asp:DropDownList ID="Tbpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Tbpage_SelectedIndexChanged" /><asp:Label ID="Lgrid" runat="server" />
</form>
</body>
</html>
