<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Top.aspx.cs" Inherits="TalteLix.Top" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Top</title></head>
<body>
    <form id="form1" runat="server">
        TalteLix &nbsp; <asp:Label ID="Label1" runat="server" /> (<asp:Label ID="Label2" runat="server" />)
        &nbsp; <a href="Admin_Update.aspx" target="main">修改资料</a>
        &nbsp; <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">退出</asp:LinkButton>
    </form>
</body>
</html>
