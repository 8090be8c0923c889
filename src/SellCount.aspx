<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SellCount.aspx.cs" Inherits="TalteLix.SellCount" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>销售统计</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <asp:Label ID="Label13" runat="server" Text="员工:" /> <asp:DropDownList ID="DropDownList2" runat="server" />
        <asp:Label ID="Label16" runat="server" Text="班次:" /> <asp:DropDownList ID="DropDownList3" runat="server">
            <asp:ListItem Value="0">全部</asp:ListItem>
            <asp:ListItem Value="1">早班</asp:ListItem>
            <asp:ListItem Value="2">晚班</asp:ListItem>
        </asp:DropDownList>
        <asp:Label ID="Label14" runat="server" Text="从:" /> <asp:TextBox ID="TextBox5" runat="server" />
        <asp:Label ID="Label15" runat="server" Text="到:" /> <asp:TextBox ID="TextBox1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="统计" OnClick="Button1_Click" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
            <HeaderTemplate>时间 | 工号 | 姓名 | 服务器 | 数量 | 单价 | 金额 | 类型</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("S_Time") %> | <asp:Label ID="Label3" runat="server" Text='<%# Eval("P_ID") %>' /> | <asp:Label ID="Label4" runat="server" /> |
                <asp:Label ID="Label5" runat="server" Text='<%# Eval("S_ServerID") %>' /> | <asp:Label ID="Label7" runat="server" Text='<%# Eval("S_Count") %>' /> |
                <asp:Label ID="Label9" runat="server" Text='<%# Eval("S_Price") %>' /> | <asp:Label ID="Label10" runat="server" /> |
                <asp:Label ID="Label11" runat="server" Text='<%# Eval("S_Type") %>' />
            </ItemTemplate>
        </asp:DataList>
        <p>数量合计: <asp:Label ID="Label17" runat="server" /> 平均数量: <asp:Label ID="Label18" runat="server" />
        金额合计: <asp:Label ID="Label19" runat="server" /> 平均金额: <asp:Label ID="Label12" runat="server" />
        平均单价: <asp:Label ID="Label20" runat="server" /> 笔数: <asp:Label ID="Label23" runat="server" /></p>
    </form>
</body>
</html>
