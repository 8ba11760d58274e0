<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="src/WebForm1.aspx.cs" Inherits="TelteRex.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>TelteRex</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>TelteRex services</div>
    </form>
</body>
</html>
