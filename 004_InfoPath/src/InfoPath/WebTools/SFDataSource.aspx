<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SFDataSource.aspx.cs" Inherits="InfoPath.WebTools.SFDataSource" %>
