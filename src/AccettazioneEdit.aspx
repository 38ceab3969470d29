<%@ Page Title="Paziente" Language="C#" MasterPageFile="~/BootStrap.master" AutoEventWireup="true" CodeBehind="AccettazioneEdit.aspx.cs" Inherits="ScheMe.AccettazioneEdit" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Paziente</h2>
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
        <asp:Button ID="btnSave" runat="server" CssClass="btn btn-primary" Text="Salva etichette" Enabled="false" OnClick="btnSave_Click" />
    </div>
    <asp:FormView ID="frmView" runat="server" DataSourceID="ods" DataKeyNames="IdxPaziente" OnModeChanged="frmView_ModeChanged">
        <ItemTemplate><%# Eval("Cognome") %></ItemTemplate>
        <EditItemTemplate>
        Cognome <asp:TextBox ID="txtCognome" runat="server" CssClass="form-control" Text='<%# Bind("Cognome") %>' />
        Nome <asp:TextBox ID="txtNome" runat="server" CssClass="form-control" Text='<%# Bind("Nome") %>' />
        Nato il <asp:TextBox ID="txtDataNasc" runat="server" CssClass="form-control" Text='<%# Bind("DataNasc", "{0:dd/MM/yyyy}") %>' />
        Sesso <asp:RadioButtonList ID="rblSex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Sesso") %>'
            AutoPostBack="true" OnPreRender="rblSex_PreRender" OnSelectedIndexChanged="rblSex_SelectedIndexChanged">
            <asp:ListItem>M</asp:ListItem><asp:ListItem>F</asp:ListItem>
        </asp:RadioButtonList><br />
        Altezza <asp:TextBox ID="txtAltezza" runat="server" CssClass="form-control" Text='<%# Bind("Altezza") %>' />
        Peso <asp:TextBox ID="txtPeso" runat="server" CssClass="form-control" Text='<%# Bind("Peso") %>' />
        Note <textarea id="txtNote" runat="server" class="form-control" value='<%# Bind("Note") %>'></textarea>
        <asp:Button ID="btnUpdate" runat="server" CssClass="btn btn-primary" CommandName="Update" Text="Salva" />
        <asp:Button ID="btnCancel" runat="server" CssClass="btn btn-default" CommandName="Cancel" Text="Annulla" />
        </EditItemTemplate>
        <InsertItemTemplate>
        Cognome <asp:TextBox ID="txtCognome" runat="server" CssClass="form-control" Text='<%# Bind("Cognome") %>' />
        Nome <asp:TextBox ID="txtNome" runat="server" CssClass="form-control" Text='<%# Bind("Nome") %>' />
        Nato il <asp:TextBox ID="txtDataNasc" runat="server" CssClass="form-control" Text='<%# Bind("DataNasc") %>' />
        Sesso <asp:RadioButtonList ID="rblSex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Sesso") %>'
            AutoPostBack="true" OnPreRender="rblSex_PreRender" OnSelectedIndexChanged="rblSex_SelectedIndexChanged">
            <asp:ListItem>M</asp:ListItem><asp:ListItem>F</asp:ListItem>
        </asp:RadioButtonList><br />
        Altezza <asp:TextBox ID="txtAltezza" runat="server" CssClass="form-control" Text='<%# Bind("Altezza") %>' />
        Peso <asp:TextBox ID="txtPeso" runat="server" CssClass="form-control" Text='<%# Bind("Peso") %>' />
        Note <textarea id="txtNote" runat="server" class="form-control" value='<%# Bind("Note") %>'></textarea>
        <asp:Button ID="btnInsert" runat="server" CssClass="btn btn-primary" CommandName="Insert" Text="Salva" />
        <asp:Button ID="btnCancel" runat="server" CssClass="btn btn-default" CommandName="Cancel" Text="Annulla" />
        </InsertItemTemplate>
    </asp:FormView>
    <asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.AnagPazientiTableAdapter"
        SelectMethod="getByKey" InsertMethod="Insert" UpdateMethod="Update" OnInserted="ods_Inserted">
        <SelectParameters><asp:QueryStringParameter Name="IdxPaziente" QueryStringField="IdxPaziente" /></SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
