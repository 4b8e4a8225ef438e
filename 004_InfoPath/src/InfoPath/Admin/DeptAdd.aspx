<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptAdd.aspx.cs" Inherits="InfoPath.Admin.DeptAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/UserSelect.ascx" TagName="UserSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" CausesValidation="false" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<h3><asp:Label ID="titAddDept" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblDeptID" runat="server" /></td><td><asp:TextBox ID="DeptID" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="DeptID" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="lblDeptName" runat="server" /></td><td><asp:TextBox ID="DeptName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="DeptName" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" /></td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td><asp:Label ID="lblCreateDate" runat="server" /></td><td><asp:TextBox ID="CreateDate" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="CreateDate" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="lblCorpID" runat="server" /></td><td><asp:DropDownList ID="ddlCorpID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCorpID_TextChanged" /></td></tr>
<tr><td><asp:Label ID="lblBranchID" runat="server" /></td><td><asp:DropDownList ID="ddlBranchID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBranchID_TextChanged" /><asp:ImageButton ID="imbBranchID" runat="server" AlternateText="刷新" OnClick="imbBranchID_Click" CausesValidation="false" /></td></tr>
<tr><td><asp:Label ID="lblDeptFatherID" runat="server" /></td><td><asp:DropDownList ID="ddlDeptFatherID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblManager" runat="server" /></td><td><uc1:UserSelect ID="UserSelect1" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /> <asp:Button ID="btnDelete0" runat="server" OnClick="btnDelete0_Click" /> <asp:Button ID="btnBack1" runat="server" OnClick="btnBack1_Click" CausesValidation="false" />
</form>
</body>
</html>
