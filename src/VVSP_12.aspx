<%@ Page Title="VVSP 1-2" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VVSP_12.aspx.cs" Inherits="ScheMe.VVSP_12" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VVSP 1-2</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging" OnItemCreated="frmView_ItemCreated" OnItemInserting="frmView_ItemInserting" OnItemUpdating="frmView_ItemUpdating">
<ItemTemplate><fieldset disabled><!-- #include file="VVSP_12.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="VVSP_12.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="VVSP_12.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VVSP_12TableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSP" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Livello" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsGL" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Livello" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSA" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsRP" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
