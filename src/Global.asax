<%@ Application Codebehind="Global.asax.cs" Inherits="ScheMe.Global" Language="C#" %>
