<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_fileUpload.ascx.cs" Inherits="ScheMe.WebUserControls.mod_fileUpload" %>
<asp:UpdatePanel ID="upnFile" runat="server">
    <Triggers>
        <asp:PostBackTrigger ControlID="btnAdd" />
        <asp:PostBackTrigger ControlID="btnUpload" />
        <asp:PostBackTrigger ControlID="grView" />
    </Triggers>
    <ContentTemplate>
        <div id="divNewEdit" runat="server">
            <asp:Button ID="btnAdd" runat="server" CssClass="btn btn-primary" Text="Nuovo file" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancel" runat="server" CssClass="btn btn-default" Text="Annulla" OnClick="btnCancel_Click" />
            <div id="divFileUpl" runat="server" class="form-inline">
                <asp:FileUpload ID="FileUpload1" runat="server" CssClass="form-control" />
                <asp:Button ID="btnUpload" runat="server" CssClass="btn btn-primary" OnClick="Upload" />
            </div>
        </div>
        <asp:GridView ID="grView" runat="server" CssClass="table" AutoGenerateColumns="false" DataSourceID="odsFile" DataKeyNames="IdxFile"
            OnSelectedIndexChanged="grView_SelectedIndexChanged" EmptyDataText="Nessun file">
            <Columns>
                <asp:TemplateField HeaderText="File">
                    <ItemTemplate>
                        <asp:LinkButton ID="lbtnFile" runat="server" OnClick="DownloadFile" CommandArgument='<%# Eval("IdxFile") %>' Text='<%# HttpUtility.HtmlEncode(Eval("FileName")) %>' />
                        <asp:LinkButton ID="lbtnSel" runat="server" CommandName="Select" CommandArgument="sel" Text="Sostituisci" Visible='<%# isWriteEnabled %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:ObjectDataSource ID="odsFile" runat="server" TypeName="ScheMe_Data.DS_ApplicazioneTableAdapters.tblFilesTableAdapter" SelectMethod="getByIdxPaz">
    <SelectParameters><asp:SessionParameter Name="IdxPaziente" SessionField="IdxPaziente" Type="Int32" /></SelectParameters>
</asp:ObjectDataSource>
