<%@ Page Title="Valutazioni" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="Valutazioni.aspx.cs" Inherits="ScheMe.Valutazioni" %>
<%@ Register Src="~/WebUserControls/mod_ElencoVisitePaziente.ascx" TagPrefix="uc" TagName="ElencoVisite" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Valutazioni</h2>
    <uc:ElencoVisite ID="ElencoVisite" runat="server" />
</asp:Content>
