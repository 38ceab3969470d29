<%@ Page Title="Attività" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="Attivita.aspx.cs" Inherits="ScheMe.Attivita" %>
<%@ Register Src="~/WebUserControls/mod_fileUpload.ascx" TagPrefix="uc" TagName="mod_fileUpload" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Attività</h2>
    <uc:mod_fileUpload ID="mod_fileUpload1" runat="server" />
</asp:Content>
