<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserAdd.aspx.cs" Inherits="InfoPath.Admin.UserAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/UserSelect.ascx" TagName="UserSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<h3><asp:Label ID="titAddUser" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblUserCode" runat="server" /></td><td><asp:TextBox ID="UserCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblUserName" runat="server" /></td><td><asp:TextBox ID="UserName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblSex" runat="server" /></td><td><asp:DropDownList ID="Sex" runat="server"><asp:ListItem Value="男" Text="男" /><asp:ListItem Value="女" Text="女" /></asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblPosition" runat="server" /></td><td><asp:TextBox ID="Position" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDept" runat="server" /></td><td><asp:DropDownList ID="CorpID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CorpID_SelectedIndexChanged" />
<asp:DropDownList ID="BranchID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BranchID_SelectedIndexChanged" /><asp:DropDownList ID="DeptID1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblUpLeveler" runat="server" Text="上级" /></td><td><uc1:UserSelect ID="UserSelect1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMobile" runat="server" /></td><td><asp:TextBox ID="Mobile" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" /></td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPhoneBuz" runat="server" /></td><td><asp:TextBox ID="PhoneBuz" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPhoneHome" runat="server" /></td><td><asp:TextBox ID="PhoneHome" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBirthDay" runat="server" /></td><td><asp:TextBox ID="BirthDay" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblJionDate" runat="server" /></td><td><asp:TextBox ID="JionDate" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAccess" runat="server" /></td><td><asp:CheckBox ID="IsAdmin" runat="server" /><asp:CheckBox ID="IsBrachMNG" runat="server" /><asp:CheckBox ID="IsDetpMNG" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblFile" runat="server" /></td><td><asp:CheckBox ID="pic" runat="server" /><asp:CheckBox ID="picDel" runat="server" /><asp:CheckBox ID="fileUpload" runat="server" /><asp:CheckBox ID="fileDownload" runat="server" /><asp:CheckBox ID="fileDel" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblOther" runat="server" /></td><td><asp:CheckBox ID="chart" runat="server" /><asp:CheckBox ID="report" runat="server" /><asp:CheckBox ID="import" runat="server" /><asp:CheckBox ID="export" runat="server" /><asp:CheckBox ID="notes" runat="server" /><asp:CheckBox ID="search" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblRole" runat="server" /></td><td><asp:CheckBoxList ID="cblRoleList" runat="server" RepeatColumns="4" /></td></tr>
<tr><td><asp:Label ID="lblApp" runat="server" /></td><td><asp:CheckBoxList ID="cblAppList" runat="server" RepeatColumns="4" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /> <asp:Button ID="btnDelete0" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack1" runat="server" OnClick="btnBack1_Click" />
</form>
</body>
</html>
