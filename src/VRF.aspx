<%@ Page Title="VRF" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VRF.aspx.cs" Inherits="ScheMe.VRF" %>
<%@ Register Src="~/WebUserControls/mod_reportVisita.ascx" TagPrefix="uc" TagName="mod_reportVisita" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VRF</h2>
<asp:Label ID="lblDataVisita" runat="server">Visita del <%: Request.QueryString["DataVisita"] %></asp:Label>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate><fieldset disabled><!-- #include file="Note.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="Note.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="Note.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<uc:mod_reportVisita ID="mod_reportVisita" runat="server" />
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VRFTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted" OnInserted="ods_Inserted" OnUpdated="ods_Updated">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
</asp:Content>
