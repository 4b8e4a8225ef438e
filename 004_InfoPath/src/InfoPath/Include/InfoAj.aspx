<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoAj.aspx.cs" Inherits="InfoPath.Include.InfoAj" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/ExcelImport.ascx" TagName="ExcelImport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titContent" runat="server" /></h3>
<asp:Label ID="dscContent" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:DropDownList ID="Dsrh" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" />
<asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
<asp:Button ID="Bttime" runat="server" OnClick="Bttime_Click" />
<asp:DropDownList ID="Ddtime" runat="server" Visible="false" />
<asp:Label ID="Lfrom" runat="server" Visible="false" /><asp:TextBox ID="Tfrom" runat="server" Visible="false" />
<asp:Label ID="Lto" runat="server" Visible="false" /><asp:TextBox ID="Tto" runat="server" Visible="false" /><br />
<asp:Button ID="btnaddContent" runat="server" OnClick="btnaddContent_Click" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
<asp:Button ID="btPrint" runat="server" OnClick="btnPrint_Click" />
<asp:Button ID="btnExport" runat="server" OnClick="btnExport_Click" />
<asp:Button ID="btnImport" runat="server" OnClick="btnImport_Click" />
<asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
<asp:DropDownList ID="ddlReport" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReport_SelectedIndexChanged">
<asp:ListItem Value="" Text="导出..." /><asp:ListItem Value="xls" Text="Excel" /><asp:ListItem Value="doc" Text="Word" /><asp:ListItem Value="html" Text="网页" /><asp:ListItem Value="pdf" Text="PDF" />
</asp:DropDownList>
<asp:Panel ID="Panel1" runat="server" Visible="false">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="InstanceID" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging" OnDataBound="GridView1_DataBound" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:BoundField DataField="Title" />
<asp:BoundField DataField="UserID" />
<asp:BoundField DataField="CreateDate" />
<asp:BoundField DataField="InstanceID" HtmlEncode="false" DataFormatString="&lt;a href='../VisualJS/editForm.aspx?editType=edit&amp;formInstance={0}'&gt;编辑&lt;/a&gt;" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</form>
</body>
</html>
