<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_footer.ascx.cs" Inherits="ScheMe.WebUserControls.mod_footer" %>
<div id="divFooterMenu" runat="server" data-role="footer" data-position="fixed">
    <div data-role="navbar"><ul>
        <li><a href="<%= ResolveUrl("~/Accettazione") %>" class="<%= liClass("Accettazione") %>">Accettazione</a></li>
        <li><a href="<%= ResolveUrl("~/Visite") %>" class="<%= liClass("Visite") %>">Visite</a></li>
        <li><a href="<%= ResolveUrl("~/Valutazioni") %>" class="<%= liClass("Valutazioni") %>">Valutazioni</a></li>
        <li><a href="<%= ResolveUrl("~/Attivita") %>" class="<%= liClass("Attivita") %>">Attivita</a></li>
    </ul></div>
</div>
