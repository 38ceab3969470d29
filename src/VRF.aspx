<%@ Page Title="VRF" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VRF.aspx.cs" Inherits="ScheMe.VRF" %>
<%@ Register Src="~/WebUserControls/mod_reportVisita.ascx" TagPrefix="uc" TagName="mod_reportVisita" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VRF</h2>
<asp:Label ID="lblDataVisita" runat="server">Visita del <%: Request.QueryString["DataVisita"] %></asp:Label>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate>
Note: <%# Eval("Note") %><br />
<asp:LinkButton ID="btnEdit" runat="server" CommandName="Edit" Text="Modifica" Visible='<%# isWriteEnabled %>' /> <asp:LinkButton ID="btnDelete" runat="server" CommandName="Delete" Text="Elimina" Visible='<%# isWriteEnabled %>' />
</ItemTemplate>
<EditItemTemplate>
Note <asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" Text='<%# Bind("Note") %>' /><br />
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" Text="Salva" /> <asp:LinkButton runat="server" CommandName="Cancel" Text="Annulla" />
</EditItemTemplate>
<InsertItemTemplate>
Note <asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" Text='<%# Bind("Note") %>' /><br />
<asp:LinkButton ID="btnInsert" runat="server" CommandName="Insert" Text="Salva" />
</InsertItemTemplate>
<EmptyDataTemplate>Nessun dato. <asp:LinkButton ID="btnNew" runat="server" CommandName="New" Text="Nuova" Visible='<%# isWriteEnabled %>' /></EmptyDataTemplate>
</asp:FormView>
<uc:mod_reportVisita ID="mod_reportVisita" runat="server" />
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VRFTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted" OnInserted="ods_Inserted" OnUpdated="ods_Updated">
<SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></SelectParameters>
<InsertParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></InsertParameters>
</asp:ObjectDataSource>
</asp:Content>
