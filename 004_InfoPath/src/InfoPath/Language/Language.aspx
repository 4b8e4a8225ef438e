<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Language.aspx.cs" Inherits="InfoPath.Language.Language" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>语言</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="keyname" AllowPaging="true"
 OnPageIndexChanging="GridView1_PageIndexChanging" OnPageIndexChanged="GridView1_PageIndexChanged" OnRowCancelingEdit="GridView1_RowCancelingEdit"
 OnRowCommand="GridView1_RowCommand" OnRowDeleted="GridView1_RowDeleted" OnRowDeleting="GridView1_RowDeleting" OnRowEditing="GridView1_RowEditing"
 OnRowUpdated="GridView1_RowUpdated" OnRowUpdating="GridView1_RowUpdating" OnRowDataBound="GridView_RowDataBound">
<Columns>
<asp:BoundField DataField="keyname" HeaderText="keyname" ReadOnly="true" />
<asp:TemplateField><ItemTemplate><%# Eval("Vcn") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vcn" runat="server" Text='<%# Bind("Vcn") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Vtw") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vtw" runat="server" Text='<%# Bind("Vtw") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Ven") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Ven" runat="server" Text='<%# Bind("Ven") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Vfn") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vfn" runat="server" Text='<%# Bind("Vfn") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Vja") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vja" runat="server" Text='<%# Bind("Vja") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Vot") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vot" runat="server" Text='<%# Bind("Vot") %>' /></EditItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><%# Eval("Vdf") %></ItemTemplate><EditItemTemplate>
<asp:TextBox ID="Vdf" runat="server" Text='<%# Bind("Vdf") %>' /></EditItemTemplate></asp:TemplateField>
<asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" DeleteText="删除" UpdateText="更新" CancelText="取消" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
