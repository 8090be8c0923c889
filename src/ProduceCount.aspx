<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProduceCount.aspx.cs" Inherits="TalteLix.ProduceCount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>销售明细统计</title></head>
<body>
    <form id="form1" runat="server">
        组长:
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        员工: <asp:DropDownList ID="DropDownList2" runat="server" />
        班次: <asp:DropDownList ID="DropDownList3" runat="server">
            <asp:ListItem Value="0">全部</asp:ListItem>
            <asp:ListItem Value="1">早班</asp:ListItem>
            <asp:ListItem Value="2">晚班</asp:ListItem>
        </asp:DropDownList>
        从: <asp:TextBox ID="TextBox5" runat="server" />
        到: <asp:TextBox ID="TextBox1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="统计" OnClick="Button1_Click" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
            <HeaderTemplate>时间 | 工号 | 服务器 | 数量 | 单价 | 金额 | 方式</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("S_Time") %> | <asp:Label ID="Label_P_Name" runat="server" Text='<%# Eval("P_ID") %>' /> |
                <asp:Label ID="Label_S_Name" runat="server" Text='<%# Eval("S_ServerID") %>' /> | <asp:Label ID="Label_Produce" runat="server" Text='<%# Eval("S_Count") %>' /> |
                <asp:Label ID="Label_S_Price" runat="server" Text='<%# Eval("S_Price") %>' /> | <asp:Label ID="Label_S_Money" runat="server" /> |
                <asp:Label ID="Label_Spend" runat="server" Text='<%# Eval("S_Type") %>' />
            </ItemTemplate>
        </asp:DataList>
    </form>
</body>
</html>
