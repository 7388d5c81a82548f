<%@ Application Codebehind="Global.asax.cs" Inherits="Retete.MvcApplication" Language="C#" %>
