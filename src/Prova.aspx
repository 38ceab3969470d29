<%@ Page Title="Prova" Language="C#" MasterPageFile="~/JQMob.master" AutoEventWireup="true" CodeBehind="Prova.aspx.cs" Inherits="ScheMe.Prova" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Prova</h2>
    <p>Pagina di prova.</p>
</asp:Content>
