<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Update.aspx.cs" Inherits="TalteLix.Admin_Update" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>修改资料</title></head>
<body>
    <form id="form1" runat="server">
        <p>账号: <asp:TextBox ID="TextBox1" runat="server" /></p>
        <p>姓名: <asp:TextBox ID="TextBox2" runat="server" /></p>
        <p>新密码 (空则不变): <asp:TextBox ID="TextBox3" runat="server" TextMode="Password" /></p>
        <p>确认密码: <asp:TextBox ID="TextBox4" runat="server" TextMode="Password" /></p>
        <p>电话: <asp:TextBox ID="TextBox5" runat="server" /></p>
        <p>地址: <asp:TextBox ID="TextBox6" runat="server" /></p>
        <p>身份证: <asp:TextBox ID="TextBox7" runat="server" /></p>
        <p>角色: <asp:DropDownList ID="DropDownList1" runat="server" Enabled="false">
            <asp:ListItem Value="1">系统管理员</asp:ListItem>
            <asp:ListItem Value="2">销售管理员</asp:ListItem>
            <asp:ListItem Value="3">组长</asp:ListItem>
        </asp:DropDownList></p>
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
    </form>
</body>
</html>
