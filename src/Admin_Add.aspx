<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Add.aspx.cs" Inherits="TalteLix.Admin_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加管理员</title></head>
<body>
    <form id="form1" runat="server">
        <p>账号: <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" /></p>
        <p>姓名: <asp:TextBox ID="TextBox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="*" /></p>
        <p>密码: <asp:TextBox ID="TextBox3" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="*" /></p>
        <p>确认密码: <asp:TextBox ID="TextBox4" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox4" ErrorMessage="*" /></p>
        <p>电话: <asp:TextBox ID="TextBox5" runat="server" /></p>
        <p>地址: <asp:TextBox ID="TextBox6" runat="server" /></p>
        <p>身份证: <asp:TextBox ID="TextBox7" runat="server" /></p>
        <p>角色: <asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem Value="1">系统管理员</asp:ListItem>
            <asp:ListItem Value="2">销售管理员</asp:ListItem>
            <asp:ListItem Value="3">组长</asp:ListItem>
        </asp:DropDownList></p>
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
    </form>
</body>
</html>
