<%@ Page Title="Visite" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="Visite.aspx.cs" Inherits="ScheMe.Visite" %>
<%@ Register Src="~/WebUserControls/mod_ElencoVisitePaziente.ascx" TagPrefix="uc" TagName="ElencoVisite" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Visite</h2>
    <uc:ElencoVisite ID="ElencoVisite" runat="server" />
</asp:Content>
