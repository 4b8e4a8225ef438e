<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Footer.ascx.cs" Inherits="InfoPath.Include.Footer" %>
<hr />
