<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TempleteList.aspx.cs" Inherits="InfoPath.FormTemplete.TempleteList" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titFormTemplete" runat="server" /></h3>
<asp:Label ID="dscFormTemplete" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddFormTemplete" runat="server" OnClick="btnaddFormTemplete_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="FormID,FormName" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="name" />
<asp:BoundField DataField="FormName" />
<asp:HyperLinkField Text="设计" DataNavigateUrlFields="FormName,FormID" DataNavigateUrlFormatString="CrmWinSLLib.aspx?Type=temp&amp;FormName={0}&amp;FormID={1}" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="FormName,FormID" DataNavigateUrlFormatString="TempleteEdit.aspx?FormName={0}&amp;FormID={1}" />
<asp:HyperLinkField Text="数据" DataNavigateUrlFields="FormName,FormID" DataNavigateUrlFormatString="ContentList.aspx?FormName={0}&amp;FormID={1}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</form>
</body>
</html>
