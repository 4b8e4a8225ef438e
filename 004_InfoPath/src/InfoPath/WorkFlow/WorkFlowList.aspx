<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkFlowList.aspx.cs" Inherits="InfoPath.WorkFlow.WorkFlowList" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>工作流</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="titFormTemplete" runat="server" /> <asp:Label ID="dscFormTemplete" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /> <asp:TextBox ID="tbxSearch" runat="server" /> <asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddFormTemplete" runat="server" OnClick="btnaddFormTemplete_Click" />
<asp:Button ID="btnBackAdmin" runat="server" Text="返回" OnClick="btnBackAdmin_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="WorkFlowID" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="WorkFlowID" />
<asp:BoundField DataField="WorkFlowName" />
<asp:BoundField DataField="CreateDate" />
<asp:BoundField DataField="BeginURL" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="WorkFlowID" DataNavigateUrlFormatString="CrmWinSLWF.aspx?wfid={0}" />
<asp:HyperLinkField Text="查看" DataNavigateUrlFields="BeginURL" DataNavigateUrlFormatString="{0}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</form>
</body>
</html>
