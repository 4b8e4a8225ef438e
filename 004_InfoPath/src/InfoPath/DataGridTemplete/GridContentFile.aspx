<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridContentFile.aspx.cs" Inherits="InfoPath.DataGridTemplete.GridContentFile" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>附件</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:Css ID="Css1" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" Target="_blank" /><br />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="btnUpLoad" runat="server" OnClick="btnUpLoad_Click" />
<asp:Label ID="lblMsg" runat="server" /><br />
<asp:Button ID="btnBackList" runat="server" OnClick="btnBack_Click" />
<asp:Button ID="btnBackEdit" runat="server" OnClick="btnBackEdit_Click" />
</form>
</body>
</html>
