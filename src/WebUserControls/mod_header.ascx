<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_header.ascx.cs" Inherits="ScheMe.WebUserControls.mod_header" %>
<asp:Timer ID="Timer1" runat="server" />
<div data-role="header">
    <a href="<%= ResolveUrl("~/UserAdmin?addDeviceByKey=ENROLL_KEY_PLACEHOLDER") %>"><img src="<%= ResolveUrl("~/Images/logo.png") %>" alt="ScheMe" /></a>
    <h1>Paziente: <span id="pazienteSel"><%: pazienteSel %></span></h1>
    <p>Utente: <span id="CognomeNome"><%: CognomeNome %></span> <asp:Label ID="lblVers" runat="server" /></p>
</div>
