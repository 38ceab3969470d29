<%@ Page Title="VVSP 1-2" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VVSP_12.aspx.cs" Inherits="ScheMe.VVSP_12" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VVSP 1-2</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging" OnItemCreated="frmView_ItemCreated" OnItemInserting="frmView_ItemInserting" OnItemUpdating="frmView_ItemUpdating">
<ItemTemplate>
Altezza: <%# Eval("Altezza") %><br />Peso: <%# Eval("Peso") %><br />CD: <%# Eval("CD") %><br />SP: <%# Eval("SP") %><br />GL: <%# Eval("GL") %><br />SA: <%# Eval("SA") %><br />RP: <%# Eval("RP") %><br />
<asp:LinkButton ID="btnEdit" runat="server" CommandName="Edit" Text="Modifica" Visible='<%# isWriteEnabled %>' /> <asp:LinkButton ID="btnDelete" runat="server" CommandName="Delete" Text="Elimina" Visible='<%# isWriteEnabled %>' />
</ItemTemplate>
<EditItemTemplate>
Altezza <asp:TextBox ID="txtAltezza" runat="server" Text='<%# Bind("Altezza") %>' /><br />
Peso <asp:TextBox ID="txtPeso" runat="server" Text='<%# Bind("Peso") %>' /><br />
CD <asp:TextBox ID="txtCD" runat="server" Text='<%# Bind("CD") %>' /><br />
SP <asp:DropDownList ID="ddlSP" runat="server" DataSourceID="odsSP" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("SP") %>' /><br />
GL <asp:DropDownList ID="ddlGL" runat="server" DataSourceID="odsGL" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("GL") %>' /><br />
SA <asp:DropDownList ID="ddlSA" runat="server" DataSourceID="odsSA" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("SA") %>' /><br />
RP <asp:DropDownList ID="ddlRP" runat="server" DataSourceID="odsRP" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("RP") %>' /><br />
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" Text="Salva" /> <asp:LinkButton runat="server" CommandName="Cancel" Text="Annulla" />
</EditItemTemplate>
<InsertItemTemplate>
Altezza <asp:TextBox ID="txtAltezza" runat="server" Text='<%# Bind("Altezza") %>' /><br />
Peso <asp:TextBox ID="txtPeso" runat="server" Text='<%# Bind("Peso") %>' /><br />
CD <asp:TextBox ID="txtCD" runat="server" Text='<%# Bind("CD") %>' /><br />
SP <asp:DropDownList ID="ddlSP" runat="server" DataSourceID="odsSP" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("SP") %>' /><br />
GL <asp:DropDownList ID="ddlGL" runat="server" DataSourceID="odsGL" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("GL") %>' /><br />
SA <asp:DropDownList ID="ddlSA" runat="server" DataSourceID="odsSA" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("SA") %>' /><br />
RP <asp:DropDownList ID="ddlRP" runat="server" DataSourceID="odsRP" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("RP") %>' /><br />
<asp:LinkButton ID="btnInsert" runat="server" CommandName="Insert" Text="Salva" />
</InsertItemTemplate>
<EmptyDataTemplate>Nessun dato. <asp:LinkButton ID="btnNew" runat="server" CommandName="New" Text="Nuova" Visible='<%# isWriteEnabled %>' /></EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VVSP_12TableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></SelectParameters>
<InsertParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></InsertParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSP" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Livello" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsGL" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Livello" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSA" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsRP" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
