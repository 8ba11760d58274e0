<%@ Application Codebehind="src/Global.asax.cs" Inherits="TelteRex.Global" Language="C#" %>
