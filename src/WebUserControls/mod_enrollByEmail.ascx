<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByEmail.ascx.cs" Inherits="ScheMe.WebUserControls.mod_enrollByEmail" %>
<h3>Richiedi nuova auth key</h3>
<div class="form-inline">
    <asp:TextBox ID="txtEmailReq" runat="server" CssClass="form-control" placeholder="Email" />
    <asp:Button ID="btnReqNewKey" runat="server" CssClass="btn btn-default" Text="Invia richiesta" OnClick="btnReqNewKey_Click" />
</div>
<asp:Label ID="lblOutUnauth" runat="server" Visible="false" />
