<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChartStatic.aspx.cs" Inherits="InfoPath.Chart.ChartStatic" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titApplication" runat="server" /></h3>
<asp:Label ID="dscApplication" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddApplication" runat="server" OnClick="btnaddApplication_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="Filename" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="Name" />
<asp:BoundField DataField="CreateDate" />
<asp:BoundField DataField="UserName" />
<asp:BoundField DataField="Dept" />
<asp:HyperLinkField Text="查看" Target="_blank" DataNavigateUrlFields="Filename,width,height" DataNavigateUrlFormatString="ChartStaticView.aspx?fn={0}&amp;width={1}&amp;height={2}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</form>
</body>
</html>
