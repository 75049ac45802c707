<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SearchLogout.aspx.cs" Inherits="Archives.Website.Search.Logout" %>
