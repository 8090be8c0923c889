<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EditPersonnel.aspx.cs" Inherits="TalteLix.EditPersonnel" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>编辑员工</title></head>
<body>
    <form id="form1" runat="server">
        <p>编号: <asp:TextBox ID="TextBox_ID" runat="server" ReadOnly="true" /></p>
        <p>工号: <asp:TextBox ID="TextBox_P_Number" runat="server" /></p>
        <p>姓名: <asp:TextBox ID="TextBox_P_Name" runat="server" /></p>
        <p>电话: <asp:TextBox ID="TextBox_P_Phone" runat="server" /></p>
        <p>地址: <asp:TextBox ID="TextBox_P_Address" runat="server" /></p>
        <p>入职日期: <asp:TextBox ID="TextBox_P_StartTime" runat="server" /></p>
        <p><asp:Label ID="Label1" runat="server" Text="组长:" /> <asp:DropDownList ID="DropDownList1" runat="server" /></p>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="重置" OnClick="Button2_Click" />
    </form>
</body>
</html>
