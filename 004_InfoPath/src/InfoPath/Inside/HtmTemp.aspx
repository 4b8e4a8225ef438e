<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="HtmTemp.aspx.cs" Inherits="InfoPath.Inside.HtmTemp" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>打印模板</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<FCKeditorV2:FCKeditor ID="Wsdn_TalbeTra_Info" runat="server" Height="400px" />
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
</form>
</body>
</html>
