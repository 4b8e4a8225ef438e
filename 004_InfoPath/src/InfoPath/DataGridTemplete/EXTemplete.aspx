<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EXTemplete.aspx.cs" Inherits="InfoPath.DataGridTemplete.EXTemplete" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="AddTemplete_RowKeys.ascx" TagName="AddTemplete_RowKeys" TagPrefix="uc1" %>
<%@ Register Src="ListTemplete_RowKeys.ascx" TagName="ListTemplete_RowKeys" TagPrefix="uc1" %>
<%@ Register Src="AddTemplete_CalColumns.ascx" TagName="AddTemplete_CalColumns" TagPrefix="uc1" %>
<%@ Register Src="ListTemplete_CalColumns.ascx" TagName="ListTemplete_CalColumns" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Excel模板</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="addGridTableItem" runat="server" Text="行关键字" />
<uc1:AddTemplete_RowKeys ID="AddTemplete_RowKeys1" runat="server" />
<uc1:ListTemplete_RowKeys ID="ListTemplete_RowKeys1" runat="server" />
<asp:Label ID="Label1" runat="server" Text="计算列" />
<uc1:AddTemplete_CalColumns ID="AddTemplete_CalColumns1" runat="server" />
<uc1:ListTemplete_CalColumns ID="ListTemplete_CalColumns1" runat="server" />
<asp:Label ID="lblSub" runat="server" />
</form>
</body>
</html>
