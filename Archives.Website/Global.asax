<%@ Application Codebehind="Global.asax.cs" Inherits="Archives.Website.Global" Language="C#" %>
