<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="infopath.aspx.cs" Inherits="EldaRen.infopath.infopath" %>
<%@ Register Src="~/Include/ExcelImport.ascx" TagName="ExcelImport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>信息列表</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lblTitle" runat="server" /></h3>
<asp:Label ID="lbltabID" runat="server" Visible="false" />
<div>
<asp:TextBox ID="TbxS1" runat="server" />
<asp:Button ID="Btsearch" runat="server" Text="查询" />
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="0" Text="模糊查询" Selected="True" /><asp:ListItem Value="1" Text="高级查询" />
</asp:RadioButtonList>
<asp:Button ID="BtSrh" runat="server" Text="按列查询" />
<asp:Button ID="Bttime" runat="server" Text="按日期查询" />
</div>
<div>
<asp:Label ID="Label6" runat="server" Visible="false" /><asp:DropDownList ID="DropDownList3" runat="server" Visible="false" /><asp:TextBox ID="TbxName1" runat="server" Visible="false" />
</div>
<div>
<asp:DropDownList ID="DLS1" runat="server" Visible="false" />
<asp:Label ID="Label2" runat="server" Visible="false" /><asp:TextBox ID="TextBox2" runat="server" Visible="false" />
<asp:Label ID="Label3" runat="server" Visible="false" /><asp:TextBox ID="TextBox1" runat="server" Visible="false" />
</div>
<div>
<asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
<asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
<asp:Button ID="btnPrint" runat="server" Text="打印" OnClick="btnPrint_Click" />
<asp:Button ID="btnExport" runat="server" Text="导出" OnClick="btnExport_Click" />
<asp:Button ID="btnImport" runat="server" Text="导入" OnClick="btnImport_Click" />
<asp:Button ID="btnRefresh" runat="server" Text="刷新" OnClick="btnRefresh_Click" />
<asp:DropDownList ID="ddlReport" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReport_SelectedIndexChanged">
<asp:ListItem Value="" Text="报表" /><asp:ListItem Value="1" Text="统计报表" />
</asp:DropDownList>
</div>
<asp:Panel ID="Panel1" runat="server" Visible="false">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="完成导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:Label ID="Label11" runat="server" ForeColor="Red" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True">
<Columns>
<asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="ChkDelete" runat="server" /><asp:TextBox ID="TBdelete" runat="server" Visible="false" CssClass='<%# DataBinder.Eval(Container.DataItem, "自动编号") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn CommandName="Select" Text="编辑" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" SortExpression="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" SortExpression="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" SortExpression="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" SortExpression="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" SortExpression="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" SortExpression="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" SortExpression="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" SortExpression="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" SortExpression="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" SortExpression="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" SortExpression="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" SortExpression="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" SortExpression="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" SortExpression="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" SortExpression="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" SortExpression="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" SortExpression="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" SortExpression="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" SortExpression="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" SortExpression="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" SortExpression="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" SortExpression="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" SortExpression="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" SortExpression="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" SortExpression="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" SortExpression="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" SortExpression="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" SortExpression="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" SortExpression="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" SortExpression="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" SortExpression="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" SortExpression="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" SortExpression="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" SortExpression="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" SortExpression="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" SortExpression="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" SortExpression="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" SortExpression="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" SortExpression="UserName" HeaderText="填写人" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="Lastdate" SortExpression="Lastdate" HeaderText="填写时间" />
<asp:HyperLinkColumn Text="关联" DataNavigateUrlField="自动编号" DataNavigateUrlFormatString="infofoot.aspx?id={0}" Target="_blank" />
</Columns>
</asp:DataGrid>
<asp:Label ID="lblTotalPages" runat="server" />
<asp:Label ID="Label1" runat="server" Text="转到" /><asp:DropDownList ID="tpage" runat="server" /><asp:Label ID="Label4" runat="server" Text="页" />
<asp:Button ID="Btpage" runat="server" Text="转到" />
</form>
</body>
</html>
