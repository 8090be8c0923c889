<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Personnel_Add.aspx.cs" Inherits="TalteLix.Personnel_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加员工</title></head>
<body>
    <form id="form1" runat="server">
        <p>工号: <asp:TextBox ID="TextBox1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" /></p>
        <p>姓名: <asp:TextBox ID="TextBox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="*" /></p>
        <p>电话: <asp:TextBox ID="TextBox3" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="*" /></p>
        <p>地址: <asp:TextBox ID="TextBox4" runat="server" /></p>
        <p>入职日期: <asp:TextBox ID="TextBox5" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox5" ErrorMessage="*" /></p>
        <p><asp:Label ID="Label1" runat="server" Text="组长:" /> <asp:DropDownList ID="DropDownList1" runat="server" /></p>
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
    </form>
</body>
</html>
