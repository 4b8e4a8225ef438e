<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LinkTable.ascx.cs" Inherits="InfoPath.DataGridTemplete.LinkTable" %>
