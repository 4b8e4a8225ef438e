<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AddTemplete.ascx.cs" Inherits="InfoPath.DataGridTemplete.AddTemplete" %>
