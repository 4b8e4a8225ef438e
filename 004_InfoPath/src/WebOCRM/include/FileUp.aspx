<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="FileUp.aspx.cs" Inherits="WebOCRM.include.FileUp" %>
<%@ Register Src="~/UserControls/FileControl.ascx" TagName="FileControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>上传文件</title></head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<uc1:FileControl ID="FileControl1" runat="server" Folder="/UploadFile" />
</form>
</body>
</html>
