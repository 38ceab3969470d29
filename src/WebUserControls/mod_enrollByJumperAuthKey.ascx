<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByJumperAuthKey.ascx.cs" Inherits="ScheMe.WebUserControls.mod_enrollByJumperAuthKey" %>
<p>Aprire il link di abilitazione ricevuto per email.</p>
