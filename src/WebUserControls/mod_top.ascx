<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_top.ascx.cs" Inherits="ScheMe.WebUserControls.mod_top" %>
<asp:Timer ID="Timer1" runat="server" />
<nav class="navbar navbar-default">
    <asp:HyperLink ID="hlUserAdmin_xs" runat="server" NavigateUrl="~/UserAdmin?addDeviceByKey=ENROLL_KEY_PLACEHOLDER" CssClass="navbar-brand visible-xs">
        <asp:Image ID="logoSW_xs" runat="server" ImageUrl="~/Images/logo.png" AlternateText="ScheMe" />
    </asp:HyperLink>
    <a class="navbar-brand hidden-xs" href="<%= ResolveUrl("~/UserAdmin?addDeviceByKey=ENROLL_KEY_PLACEHOLDER") %>">
        <asp:Image ID="logoSW" runat="server" ImageUrl="~/Images/logo.png" AlternateText="ScheMe" />
        <asp:Image ID="testoSW" runat="server" ImageUrl="~/Images/logo.png" AlternateText="ScheMe" />
    </a>
    <p class="navbar-text">Paziente: <span id="pazienteSel"><%= HttpUtility.HtmlEncode(pazienteSel) %></span></p>
    <p class="navbar-text">Utente: <span id="CognomeNome"><%= HttpUtility.HtmlEncode(CognomeNome) %></span></p>
    <asp:HyperLink ID="hlUserAdmin" runat="server" NavigateUrl="~/UserAdmin" CssClass="navbar-link">Gestione utenti</asp:HyperLink>
    <p class="navbar-text"><small><%= fullVers %></small></p>
</nav>
