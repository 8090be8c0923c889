<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sell_Add.aspx.cs" Inherits="TalteLix.Sell_Add" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>销售</title></head>
<body>
    <form id="form1" runat="server">
        <p>员工: <asp:TextBox ID="TextBox2" runat="server" ReadOnly="true" /></p>
        <p>服务器: <asp:TextBox ID="TextBox3" runat="server" ReadOnly="true" /></p>
        <p>业务号: <asp:TextBox ID="TextBox4" runat="server" /></p>
        <p>数量: <asp:TextBox ID="TextBox5" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox5" ErrorMessage="*" /></p>
        <p>客户ID: <asp:TextBox ID="TextBox6" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TextBox6" ErrorMessage="*" /></p>
        <p>单价: <asp:TextBox ID="TextBox7" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="TextBox7" ErrorMessage="*" /></p>
        <p>客户名称: <asp:TextBox ID="TextBox8" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="TextBox8" ErrorMessage="*" /></p>
        <p>类型: <asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem Value="1">邮寄</asp:ListItem><asp:ListItem Value="2">单面</asp:ListItem><asp:ListItem Value="3">拍卖</asp:ListItem><asp:ListItem Value="4">COD</asp:ListItem></asp:DropDownList></p>
        <p>状态: <asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem Value="1">完成</asp:ListItem><asp:ListItem Value="2">取消</asp:ListItem><asp:ListItem Value="3">处理中</asp:ListItem></asp:DropDownList></p>
        <asp:HiddenField ID="H_A_AdminID" runat="server" />
        <asp:HiddenField ID="H_ServerID" runat="server" />
        <asp:HiddenField ID="H_P_ID" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
    </form>
</body>
</html>
