<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByAuthKey.ascx.cs" Inherits="ScheMe.WebUserControls.mod_enrollByAuthKey" %>
<h3>Abilita questo dispositivo</h3>
<div class="form-inline">
    <asp:TextBox ID="txtEmailAK" runat="server" CssClass="form-control" placeholder="Email" />
    <asp:TextBox ID="txtAuthKey" runat="server" CssClass="form-control" placeholder="Auth key" />
    <asp:Button ID="btnEnrollByAK" runat="server" CssClass="btn btn-primary" Text="Abilita" OnClick="btnEnrollByAK_Click" />
</div>
<asp:Label ID="lblOutRegAuthKey" runat="server" CssClass="text-danger" Visible="false" />
