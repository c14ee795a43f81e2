<%@ Application Codebehind="Global.asax.cs" Inherits="CORE.BackOffice.UI.MvcApplication" Language="C#" %>
