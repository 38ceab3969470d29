<%@ Page Title="Abitudini e fattori di rischio" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VAC.aspx.cs" Inherits="ScheMe.VAC" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>Abitudini e fattori di rischio</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate><fieldset disabled><!-- #include file="VAC.inc" --></fieldset><!-- #include file="Lettura.inc" --></ItemTemplate>
<EditItemTemplate><!-- #include file="VAC.inc" --><!-- #include file="Modifica.inc" --></EditItemTemplate>
<InsertItemTemplate><!-- #include file="VAC.inc" --><!-- #include file="Inserimento.inc" --></InsertItemTemplate>
<EmptyDataTemplate>Nessun dato</EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneOldTableAdapters.VACTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<!-- #include file="Chiave.inc" -->
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFamMCCV" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsIpertens" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsIpertensYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsDiabete" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsDiabeteYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsIpercolest" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsIpercolestYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFumo" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFumoYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsAlcool" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsAlcoolYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSovrapp" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSovrappYtd" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Anni"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSedent" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="SiNo"/></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsAdesTerap" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Ades"/></SelectParameters></asp:ObjectDataSource>
</asp:Content>
