<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_ElencoVisitePaziente.ascx.cs" Inherits="ScheMe.WebUserControls.mod_ElencoVisitePaziente" %>
<asp:GridView ID="grView" runat="server" CssClass="table" AutoGenerateColumns="false" DataSourceID="ods" DataKeyNames="IdxPaziente,DataVisita"
    OnRowCommand="grView_RowCommand" OnSelectedIndexChanged="grView_SelectedIndexChanged">
    <Columns>
        <asp:BoundField DataField="DataVisita" HeaderText="Data visita" DataFormatString="{0:dd/MM/yyyy}" />
        <asp:TemplateField HeaderText="Schede (apri / nuova)">
            <ItemTemplate>
                VVSP 1-2 <asp:LinkButton ID="SelVVSP_12" runat="server" CommandName="Select" CommandArgument="SelVVSP_12" Text="apri" />
                <asp:LinkButton ID="NewVVSP_12" runat="server" CommandName="Select" CommandArgument="NewVVSP_12" Text="nuova" /> |
                VVSP 3-4-5 <asp:LinkButton ID="SelVVSP_345" runat="server" CommandName="Select" CommandArgument="SelVVSP_345" Text="apri" />
                <asp:LinkButton ID="NewVVSP_345" runat="server" CommandName="Select" CommandArgument="NewVVSP_345" Text="nuova" /> |
                VBMA <asp:LinkButton ID="SelVBMA" runat="server" CommandName="Select" CommandArgument="SelVBMA" Text="apri" />
                <asp:LinkButton ID="NewVBMA" runat="server" CommandName="Select" CommandArgument="NewVBMA" Text="nuova" /> |
                VL <asp:LinkButton ID="SelVL" runat="server" CommandName="Select" CommandArgument="SelVL" Text="apri" />
                <asp:LinkButton ID="NewVL" runat="server" CommandName="Select" CommandArgument="NewVL" Text="nuova" /> |
                VRF <asp:LinkButton ID="SelVRF" runat="server" CommandName="Select" CommandArgument="SelVRF" Text="apri" />
                <asp:LinkButton ID="NewVRF" runat="server" CommandName="Select" CommandArgument="NewVRF" Text="nuova" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate><asp:LinkButton ID="edit" runat="server" CommandName="Select" CommandArgument="edit" Text="Paziente" /></ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ods" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.VisiteTableAdapter" SelectMethod="getByIdxPaz">
    <SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" /></SelectParameters>
</asp:ObjectDataSource>
