<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Test.aspx.cs" Inherits="ScheMe.Test" %>
<%@ Register Src="~/WebUserControls/mod_cronometro.ascx" TagPrefix="uc" TagName="mod_cronometro" %>
<!DOCTYPE html>
<html lang="it">
<head runat="server"><title>Test</title></head>
<body>
    <form id="form1" runat="server">
        <uc:mod_cronometro ID="mod_cronometro" runat="server" />
    </form>
</body>
</html>
