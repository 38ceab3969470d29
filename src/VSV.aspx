<%@ Page Title="Stili di vita" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VSV.aspx.cs" Inherits="ScheMe.VSV" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>Stili di vita</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate><fieldset disabled><!-- #include file="VSV.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="VSV.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="VSV.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneOldTableAdapters.VSVTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsLavoro" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Lavoro"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsPesce" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsCereali" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsStileVita" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="StileVita"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFreqAll" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsMezzoTrasp" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Mezzo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsVerdure" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsLegumi" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFrutta" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsNoci" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsGrassi" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsVino" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsCarneLatt" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Freq"/></SelectParameters></asp:ObjectDataSource>
</asp:Content>
