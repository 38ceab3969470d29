<%@ Page Title="VVSP 3-4-5" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VVSP_345.aspx.cs" Inherits="ScheMe.VVSP_345" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VVSP 3-4-5</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging" OnItemCreated="frmView_ItemCreated" OnItemInserting="frmView_ItemInserting" OnItemUpdating="frmView_ItemUpdating">
<ItemTemplate>
Altezza: <%# Eval("Altezza") %><br />Peso: <%# Eval("Peso") %><br />CD: <%# Eval("CD") %><br />ES: <%# Eval("ES") %><br />EB: <%# Eval("EB") %><br />FT: <%# Eval("FT") %><br />
<asp:LinkButton ID="btnEdit" runat="server" CommandName="Edit" Text="Modifica" Visible='<%# isWriteEnabled %>' /> <asp:LinkButton ID="btnDelete" runat="server" CommandName="Delete" Text="Elimina" Visible='<%# isWriteEnabled %>' />
</ItemTemplate>
<EditItemTemplate>
Altezza <asp:TextBox ID="txtAltezza" runat="server" Text='<%# Bind("Altezza") %>' /><br />
Peso <asp:TextBox ID="txtPeso" runat="server" Text='<%# Bind("Peso") %>' /><br />
CD <asp:TextBox ID="txtCD" runat="server" Text='<%# Bind("CD") %>' /><br />
ES <asp:TextBox ID="txtES" runat="server" Text='<%# Bind("ES") %>' /><br />
EB <asp:TextBox ID="txtEB" runat="server" Text='<%# Bind("EB") %>' /><br />
FT <asp:TextBox ID="txtFT" runat="server" Text='<%# Bind("FT") %>' /><br />
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" Text="Salva" /> <asp:LinkButton runat="server" CommandName="Cancel" Text="Annulla" />
</EditItemTemplate>
<InsertItemTemplate>
Altezza <asp:TextBox ID="txtAltezza" runat="server" Text='<%# Bind("Altezza") %>' /><br />
Peso <asp:TextBox ID="txtPeso" runat="server" Text='<%# Bind("Peso") %>' /><br />
CD <asp:TextBox ID="txtCD" runat="server" Text='<%# Bind("CD") %>' /><br />
ES <asp:TextBox ID="txtES" runat="server" Text='<%# Bind("ES") %>' /><br />
EB <asp:TextBox ID="txtEB" runat="server" Text='<%# Bind("EB") %>' /><br />
FT <asp:TextBox ID="txtFT" runat="server" Text='<%# Bind("FT") %>' /><br />
<asp:LinkButton ID="btnInsert" runat="server" CommandName="Insert" Text="Salva" />
</InsertItemTemplate>
<EmptyDataTemplate>Nessun dato. <asp:LinkButton ID="btnNew" runat="server" CommandName="New" Text="Nuova" Visible='<%# isWriteEnabled %>' /></EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VVSP_345TableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></SelectParameters>
<InsertParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></InsertParameters>
</asp:ObjectDataSource>
</asp:Content>
