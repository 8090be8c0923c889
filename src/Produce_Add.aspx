<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Produce_Add.aspx.cs" Inherits="TalteLix.Produce_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>账号</title></head>
<body>
    <form id="form1" runat="server">
        <p>员工: <asp:DropDownList ID="DropDownList1" runat="server" /></p>
        <p>服务器: <asp:DropDownList ID="DropDownList2" runat="server" /></p>
        <p>技能: <asp:TextBox ID="TextBox1" runat="server" /></p>
        <p>坐骑: <asp:TextBox ID="TextBox2" runat="server" /></p>
        <p>价值: <asp:TextBox ID="TextBox3" runat="server" /></p>
        <p>损耗: <asp:TextBox ID="TextBox4" runat="server" /></p>
        <p>职业: <asp:TextBox ID="TextBox5" runat="server" /></p>
        <p>业务号: <asp:TextBox ID="TextBox6" runat="server" /></p>
        <p>等级: <asp:TextBox ID="TextBox7" runat="server" /></p>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
    </form>
</body>
</html>
