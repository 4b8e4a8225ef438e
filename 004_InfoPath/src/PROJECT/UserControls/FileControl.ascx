<%@ Control Language="C#" AutoEventWireup="false" CodeBehind="FileControl.ascx.cs" Inherits="PROJECT.UserControls.FileControl" %>
<asp:Label ID="_Prefix" runat="server" Visible="false" /><asp:Label ID="_Folder" runat="server" Visible="false" /><asp:Label ID="_MaxLength" runat="server" Visible="false" /><asp:Label ID="_Type" runat="server" Visible="false" /><asp:Label ID="_FileName" runat="server" Visible="false" />
<table>
<tr><td>名称</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
<tr><td>文件</td><td><input id="txtFile" type="file" runat="server" /></td></tr>
</table>
<asp:Button ID="FileButton" runat="server" Text="上传" OnClick="Upload" />
<asp:Button ID="Button1" runat="server" Text="返回" />
<asp:Label ID="txtMessage" runat="server" />
