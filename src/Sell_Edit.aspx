<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sell_Edit.aspx.cs" Inherits="TalteLix.Sell_Edit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>修改销售</title></head>
<body>
    <form id="form1" runat="server">
        <p>业务号: <asp:TextBox ID="TextBox2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="*" /></p>
        <p>数量: <asp:TextBox ID="TextBox3" runat="server" /></p>
        <p>客户ID: <asp:TextBox ID="TextBox4" runat="server" /></p>
        <p>单价: <asp:TextBox ID="TextBox5" runat="server" /></p>
        <p>客户名称: <asp:TextBox ID="TextBox6" runat="server" /></p>
        <p><asp:Label ID="Label2" runat="server" Text="类型:" /> <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="1">邮寄</asp:ListItem><asp:ListItem Value="2">单面</asp:ListItem><asp:ListItem Value="3">拍卖</asp:ListItem><asp:ListItem Value="4">COD</asp:ListItem></asp:DropDownList></p>
        <p><asp:Label ID="Label3" runat="server" Text="状态:" /> <asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem Value="1">完成</asp:ListItem><asp:ListItem Value="2">取消</asp:ListItem><asp:ListItem Value="3">处理中</asp:ListItem></asp:DropDownList></p>
        <p><asp:Label ID="Label5" runat="server" Text="服务器:" /> <asp:DropDownList ID="DropDownList3" runat="server" /></p>
        <p>时间: <asp:TextBox ID="TextBox7" runat="server" /></p>
        <p><asp:Label ID="Label4" runat="server" Text="班次:" /> <asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem Value="1">早班</asp:ListItem><asp:ListItem Value="2">晚班</asp:ListItem></asp:DropDownList></p>
        <p><asp:Label ID="Label1" runat="server" Text="组长:" /> <asp:DropDownList ID="DropDownList5" runat="server" /></p>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
    </form>
</body>
</html>
