<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ADVConfig.aspx.cs" Inherits="EldaRen.Include.ADVConfig" %>
<%@ Register Src="ColumnSelect.ascx" TagName="ColumnSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>高级配置</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="ButtonP1" runat="server" OnClick="ButtonP1_Click" />
<asp:Button ID="ButtonP2" runat="server" OnClick="ButtonP2_Click" />
<asp:Button ID="ButtonP3" runat="server" OnClick="ButtonP3_Click" />
<asp:Button ID="ButtonP4" runat="server" OnClick="ButtonP4_Click" />
<asp:Button ID="ButtonP5" runat="server" OnClick="ButtonP5_Click" />
<asp:Button ID="ButtonP6" runat="server" OnClick="ButtonP6_Click" />
<asp:Button ID="ButtonP7" runat="server" OnClick="ButtonP7_Click" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /><br />
<uc1:ColumnSelect ID="ColumnSelect1" runat="server" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click1" />
<asp:DataGrid ID="Datagrid2" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="tname" HeaderText="表" />
<asp:BoundColumn DataField="tc" HeaderText="字段" />
<asp:BoundColumn DataField="TTdisplay" HeaderText="表名称" ReadOnly="true" />
<asp:BoundColumn DataField="TCdisplay" HeaderText="字段名称" ReadOnly="true" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Label ID="Label2" runat="server" /><br />
<uc1:ColumnSelect ID="ColumnSelect2" runat="server" />
<asp:Label ID="Label11" runat="server" Text="前缀" /> <asp:TextBox ID="Textbox10" runat="server" />
<asp:Button ID="Button10" runat="server" />
<asp:DataGrid ID="DataGridcode" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="tname" HeaderText="表" />
<asp:BoundColumn DataField="tc" HeaderText="字段" />
<asp:BoundColumn DataField="StartWith" HeaderText="前缀" />
<asp:BoundColumn DataField="TTdisplay" HeaderText="表名称" ReadOnly="true" />
<asp:BoundColumn DataField="TCdisplay" HeaderText="字段名称" ReadOnly="true" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:Label ID="Labeldefault" runat="server" Text="默认值" /><br />
<uc1:ColumnSelect ID="ColumnSelect3" runat="server" />
<asp:Label ID="Label14" runat="server" Text="默认值" /> <asp:TextBox ID="Textbox13" runat="server" />
<asp:Button ID="BtDefault" runat="server" />
<asp:DataGrid ID="DataGridDefault" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="tname" HeaderText="表" />
<asp:BoundColumn DataField="tc" HeaderText="字段" />
<asp:BoundColumn DataField="DefaultValue" HeaderText="默认值" />
<asp:BoundColumn DataField="TTdisplay" HeaderText="表名称" ReadOnly="true" />
<asp:BoundColumn DataField="TCdisplay" HeaderText="字段名称" ReadOnly="true" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel4" runat="server">
<asp:Label ID="Label3" runat="server" /><br />
<uc1:ColumnSelect ID="ColumnSelect4" runat="server" /> &rarr; <uc1:ColumnSelect ID="ColumnSelect5" runat="server" />
<asp:Button ID="btnPlus" runat="server" OnClick="btnPlus_Click" />
<asp:DataGrid ID="DataGridPlus" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="fname" HeaderText="来源表" />
<asp:BoundColumn DataField="tname" HeaderText="目标表" />
<asp:BoundColumn DataField="fc" HeaderText="来源字段" />
<asp:BoundColumn DataField="tc" HeaderText="目标字段" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel5" runat="server">
<asp:Label ID="Label4" runat="server" /><br />
<uc1:ColumnSelect ID="ColumnSelect6" runat="server" />
<asp:Label ID="Label5" runat="server" Text="公式" /> <asp:TextBox ID="tbxCal" runat="server" />
<asp:Button ID="btnCal" runat="server" OnClick="btnCal_Click" />
<asp:Button ID="Button7" runat="server" Text="计算列表" Visible="false" />
<asp:DataGrid ID="DataGridCal" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="tname" HeaderText="表" />
<asp:BoundColumn DataField="cname" HeaderText="字段" />
<asp:BoundColumn DataField="seval" HeaderText="公式" />
<asp:BoundColumn DataField="TCdisplay" HeaderText="字段名称" ReadOnly="true" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel6" runat="server">
<asp:Label ID="Label6" runat="server" /><br />
<asp:Label ID="Label12" runat="server" Text="标题" /> <asp:TextBox ID="dtitle" runat="server" />
<uc1:ColumnSelect ID="ColumnSelect7" runat="server" /> &rarr; <uc1:ColumnSelect ID="ColumnSelect8" runat="server" />
<asp:RadioButtonList ID="ord" runat="server" RepeatDirection="Horizontal"><asp:ListItem Selected="True">1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem></asp:RadioButtonList>
<asp:Button ID="btnLink" runat="server" OnClick="btnLink_Click" />
<asp:DataGrid ID="DataGridLink" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
<asp:BoundColumn DataField="dtitle" HeaderText="标题" />
<asp:BoundColumn DataField="mt" HeaderText="主表" />
<asp:BoundColumn DataField="dt" HeaderText="从表" />
<asp:BoundColumn DataField="mf" HeaderText="主表字段" />
<asp:BoundColumn DataField="df" HeaderText="从表字段" />
<asp:BoundColumn DataField="ord" HeaderText="顺序" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel7" runat="server">
<asp:Label ID="Label15" runat="server" Text="表" /> <asp:TextBox ID="Textbox14" runat="server" />
<asp:Label ID="Label16" runat="server" Text="天数" /> <asp:TextBox ID="Textbox15" runat="server" />
<asp:Button ID="Button11" runat="server" Text="添加" />
<asp:DataGrid ID="DataGridLimitTime" runat="server" AutoGenerateColumns="false" AllowPaging="true">
<Columns>
<asp:BoundColumn DataField="id" HeaderText="编号" />
<asp:BoundColumn DataField="tname" HeaderText="表" />
<asp:BoundColumn DataField="days" HeaderText="天数" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<asp:Label ID="Label9" runat="server" Text="货币符号" /> <asp:TextBox ID="TextBox5" runat="server" /> <asp:Button ID="Button3" runat="server" />
<br /><asp:Label ID="Label7" runat="server" Text="SMTP 用户" /> <asp:TextBox ID="TextBox9" runat="server" />
<asp:Label ID="Label8" runat="server" Text="密码" /> <asp:TextBox ID="TextBox8" runat="server" /> <asp:Button ID="Button8" runat="server" Text="修改" />
<asp:Button ID="Button9" runat="server" Text="测试" Visible="false" /> <asp:Button ID="Button5" runat="server" Visible="false" />
<br /><asp:Button ID="Button6" runat="server" Text="短信设置" />
<asp:TextBox ID="TextBox2" runat="server" Visible="false" /> <asp:Button ID="btnAddPublic" runat="server" Text="公共项" Visible="false" OnClick="btnAddPublic_Click1" />
</asp:Panel>
</form>
</body>
</html>
