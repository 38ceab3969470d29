<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_bottom.ascx.cs" Inherits="ScheMe.WebUserControls.mod_bottom" %>
<div id="divFooterMenu" runat="server" class="navbar navbar-fixed-bottom btn-group btn-group-justified">
    <a href="<%= ResolveUrl("~/Accettazione") %>" class="btn<%= liClass("Accettazione") %>">Accettazione</a>
    <a href="<%= ResolveUrl("~/Visite") %>" class="btn<%= liClass("Visite") %>">Visite</a>
    <a href="<%= ResolveUrl("~/Valutazioni") %>" class="btn<%= liClass("Valutazioni") %>">Valutazioni</a>
    <a href="<%= ResolveUrl("~/Attivita") %>" class="btn<%= liClass("Attivita") %>">Attivita</a>
</div>
