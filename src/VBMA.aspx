<%@ Page Title="VBMA" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="VBMA.aspx.cs" Inherits="ScheMe.VBMA" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2>VBMA</h2>
<asp:FormView ID="frmView" runat="server" DataKeyNames="IdxPaziente,DataVisita" DataSourceID="ods" OnModeChanged="frmView_ModeChanged" OnModeChanging="frmView_ModeChanging">
<ItemTemplate>
FukudaIpot: <%# Eval("FukudaIpot") %><br />
<asp:LinkButton ID="btnEdit" runat="server" CommandName="Edit" Text="Modifica" Visible='<%# isWriteEnabled %>' /> <asp:LinkButton ID="btnDelete" runat="server" CommandName="Delete" Text="Elimina" Visible='<%# isWriteEnabled %>' />
</ItemTemplate>
<EditItemTemplate>
FukudaIpot <asp:DropDownList ID="ddlFukudaIpot" runat="server" DataSourceID="odsFukudaIpot" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("FukudaIpot") %>' /><br />
<asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" Text="Salva" /> <asp:LinkButton runat="server" CommandName="Cancel" Text="Annulla" />
</EditItemTemplate>
<InsertItemTemplate>
FukudaIpot <asp:DropDownList ID="ddlFukudaIpot" runat="server" DataSourceID="odsFukudaIpot" DataTextField="Descrizione" DataValueField="Valore" SelectedValue='<%# Bind("FukudaIpot") %>' /><br />
<asp:LinkButton ID="btnInsert" runat="server" CommandName="Insert" Text="Salva" />
</InsertItemTemplate>
<EmptyDataTemplate>Nessun dato. <asp:LinkButton ID="btnNew" runat="server" CommandName="New" Text="Nuova" Visible='<%# isWriteEnabled %>' /></EmptyDataTemplate>
</asp:FormView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VBMATableAdapter" SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" DeleteMethod="Delete" OnDeleted="ods_Deleted">
<SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></SelectParameters>
<InsertParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /><asp:QueryStringParameter Name="DataVisita" QueryStringField="DataVisita" /></InsertParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsFukudaIpot" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.ListeTableAdapter" SelectMethod="GetData"><SelectParameters><asp:Parameter Name="CodLista" DefaultValue="Esito" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
