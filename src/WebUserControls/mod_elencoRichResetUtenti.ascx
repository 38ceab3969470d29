<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_elencoRichResetUtenti.ascx.cs" Inherits="ScheMe.WebUserControls.mod_elencoRichResetUtenti" %>
<asp:GridView ID="grView" runat="server" CssClass="table" AutoGenerateColumns="false" DataSourceID="ods" DataKeyNames="USER_NAME"
    OnSelectedIndexChanged="grView_SelectedIndexChanged" OnRowCommand="grView_RowCommand" EmptyDataText="Nessun utente">
    <Columns>
        <asp:BoundField DataField="USER_NAME" HeaderText="Email" />
        <asp:TemplateField HeaderText="Nome"><ItemTemplate><%# Eval("Cognome") %> <%# Eval("Nome") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Chiede reset"><ItemTemplate><%# toBool(Eval("ReqReset")) ? "Sì" : "No" %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Attivo"><ItemTemplate><%# toBool(Eval("Attivo")) ? "Sì" : "No" %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="numAuth" HeaderText="Iscrizioni" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbtnPiu" runat="server" CommandName="Select" CommandArgument="+1" Text="+1" />
                <asp:LinkButton ID="lbtnMeno" runat="server" CommandName="Select" CommandArgument="-1" Text="-1" />
                <asp:LinkButton ID="lbtnAttivo" runat="server" CommandName="Select" CommandArgument='<%# toBool(Eval("Attivo")) ? "Disattiva" : "Attiva" %>' Text='<%# toBool(Eval("Attivo")) ? "Disattiva" : "Attiva" %>' />
                <asp:LinkButton ID="lbtnNoReset" runat="server" CommandName="Select" CommandArgument="NoReset" Text="Rifiuta reset" />
                <asp:LinkButton ID="lbtnReset" runat="server" CommandName="Select" CommandArgument="ResetKeyAndDevices" Text="Nuova key, via i device" />
                <asp:LinkButton ID="lbtnMail" runat="server" CommandName="Select" CommandArgument="SendMail" Text="Invia link" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="CyraVo.DS_AuthTableAdapters.UtentiTableAdapter" SelectMethod="GetData" />
