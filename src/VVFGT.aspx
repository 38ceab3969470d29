<%@ Page Title="Note" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VVFGT.aspx.cs" Inherits="ScheMe.VVFGT" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>Note</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate><fieldset disabled><!-- #include file="Note.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="Note.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="Note.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneOldTableAdapters.VVFGTTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
</asp:Content>
