<%@ Page Title="Accettazione" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="Accettazione.aspx.cs" Inherits="ScheMe.Accettazione" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Accettazione</h2>
    <div class="form-inline">
        <asp:DropDownList ID="ddlFiltUno" runat="server" CssClass="form-control" DataSourceID="odsFiltUno" DataTextField="Descrizione" DataValueField="CodLabel"
            AutoPostBack="true" OnSelectedIndexChanged="ddlFiltUno_SelectedIndexChanged" />
        <asp:ObjectDataSource ID="odsFiltUno" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.LabelsTableAdapter" SelectMethod="getByParent">
            <SelectParameters><asp:ControlParameter Name="CodParent" ControlID="hfMainLblCond" PropertyName="Value" /></SelectParameters>
        </asp:ObjectDataSource>
        <asp:HiddenField ID="hfMainLblCond" runat="server" />
        <asp:DropDownList ID="ddlFiltDue" runat="server" CssClass="form-control" DataSourceID="odsFiltDue" DataTextField="Descrizione" DataValueField="CodLabel"
            AutoPostBack="true" OnSelectedIndexChanged="ddlFiltDue_SelectedIndexChanged" />
        <asp:ObjectDataSource ID="odsFiltDue" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.LabelsTableAdapter" SelectMethod="getByParent">
            <SelectParameters><asp:ControlParameter Name="CodParent" ControlID="ddlFiltUno" PropertyName="SelectedValue" /></SelectParameters>
        </asp:ObjectDataSource>
        <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control" placeholder="Cerca" AutoPostBack="true" />
        <asp:LinkButton ID="lbtnNew" runat="server" CssClass="btn btn-primary" OnClick="btnNew_Click">Nuovo paziente</asp:LinkButton>
    </div>
    <asp:GridView ID="grView" runat="server" CssClass="table" AutoGenerateColumns="false" DataSourceID="ods" DataKeyNames="IdxPaziente"
        OnSelectedIndexChanged="grView_SelectedIndexChanged" OnRowCommand="grView_RowCommand" EmptyDataText="Nessun paziente">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="lbtnSel" runat="server" CommandName="Select" CommandArgument="sel" Text="Sel" />
                    <asp:LinkButton ID="lbtnEdit" runat="server" CommandName="Select" CommandArgument="edit" Text="Modifica" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Cognome" HeaderText="Cognome" />
            <asp:BoundField DataField="Nome" HeaderText="Nome" />
            <asp:BoundField DataField="DataNasc" HeaderText="Nato il" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:TemplateField HeaderText="Note">
                <ItemTemplate><%# stringTrim(Eval("Note"), 40) %></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.AnagPazientiTableAdapter" SelectMethod="getByFilters">
        <SelectParameters>
            <asp:ControlParameter Name="FiltUno" ControlID="ddlFiltUno" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="FiltDue" ControlID="ddlFiltDue" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Search" ControlID="txtSearch" PropertyName="Text" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
