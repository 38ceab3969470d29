<%@ Page Title="Utenti" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="UserAdmin.aspx.cs" Inherits="ScheMe.UserAdmin" %>
<%@ Register Src="~/WebUserControls/mod_enrollByAuthKey.ascx" TagPrefix="uc" TagName="mod_enrollByAuthKey" %>
<%@ Register Src="~/WebUserControls/mod_enrollByEmail.ascx" TagPrefix="uc" TagName="mod_enrollByEmail" %>
<%@ Register Src="~/WebUserControls/mod_elencoRichResetUtenti.ascx" TagPrefix="uc" TagName="mod_elencoRichResetUtenti" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <uc:mod_enrollByAuthKey ID="mod_enrollByAuthKey1" runat="server" />
    <div id="divUnauth" runat="server"><uc:mod_enrollByEmail ID="mod_enrollByEmail1" runat="server" /></div>
    <div id="divAdmin" runat="server">
        <h2>Gestione utenti</h2>
        <uc:mod_elencoRichResetUtenti ID="mod_elencoRichResetUtenti1" runat="server" />
    </div>
</asp:Content>
