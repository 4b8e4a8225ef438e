<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ExcelImport.ascx.cs" Inherits="InfoPath.Include.ExcelImport" %>
<asp:Label ID="Label1" runat="server" Text="导入模板：" /><asp:HyperLink ID="HyperLink1" runat="server" Text="下载" />
<asp:Label ID="Label2" runat="server" Text="第一行为字段名，以后每行一条记录。" /><br />
<asp:Label ID="Label3" runat="server" Text="选择Excel文件：" /><asp:FileUpload ID="ExcleUpload" runat="server" />
<asp:Label ID="Label4" runat="server" />
