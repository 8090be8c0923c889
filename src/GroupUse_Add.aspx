<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GroupUse_Add.aspx.cs" Inherits="TalteLix.GroupUse_Add" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>小组上班登记</title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="Label1" runat="server" Text="组长编号:" /> <asp:TextBox ID="TextBox8" runat="server" ReadOnly="true" /></p>
        <p><asp:Label ID="Label2" runat="server" Text="员工:" /> <asp:TextBox ID="TextBox9" runat="server" ReadOnly="true" /></p>
        <p><asp:Label ID="Label3" runat="server" Text="班次:" /> <asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem Value="1">早班</asp:ListItem>
            <asp:ListItem Value="2">晚班</asp:ListItem>
        </asp:DropDownList></p>
        <p><asp:Label ID="Label4" runat="server" Text="开始值:" /> <asp:TextBox ID="TextBox1" runat="server" /></p>
        <p><asp:Label ID="Label6" runat="server" Text="业务号:" /> <asp:TextBox ID="TextBox3" runat="server" /></p>
        <asp:Button ID="Button1" runat="server" Text="确认" OnClick="Button1_Click" />
        <p><asp:Label ID="Label7" runat="server" /></p>
    </form>
</body>
</html>
