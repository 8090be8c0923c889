<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TalteLix._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>TalteLix 登录</title></head>
<body>
    <form id="Form1" runat="server">
        <h2>TalteLix</h2>
        <p>账号: <asp:TextBox ID="txt_LoginName" runat="server" /></p>
        <p>密码: <asp:TextBox ID="txt_Pwd" runat="server" TextMode="Password" /></p>
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" />
    </form>
</body>
</html>
