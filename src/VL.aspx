<%@ Page Title="VL" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VL.aspx.cs" Inherits="ScheMe.VL" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VL</h2>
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
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VLTableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></SelectParameters>
<InsertParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></InsertParameters>
</asp:ObjectDataSource>
</asp:Content>
