<%@ Page Title="VBMA" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VBMA.aspx.cs" Inherits="ScheMe.VBMA" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VBMA</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate><fieldset disabled><!-- #include file="VBMA.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="VBMA.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="VBMA.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VBMATableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFukudaIpot" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
