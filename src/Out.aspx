<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Out.aspx.cs" Inherits="TalteLix.Out" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>退出</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
