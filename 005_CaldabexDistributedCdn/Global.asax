<%@ Application Codebehind="Global.asax.cs" Inherits="Caldabex.Distributed.Cdn.MvcApplication" Language="C#" %>
