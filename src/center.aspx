<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="center.aspx.cs" Inherits="TalteLix.Center" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>欢迎</title></head>
<body>
    <form id="form1" runat="server">
        <h3>欢迎使用 TalteLix</h3>
    </form>
</body>
</html>
