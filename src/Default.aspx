<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ScheMe.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ScheMe</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
