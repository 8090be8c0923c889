<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GroupUse_Sell.aspx.cs" Inherits="TalteLix.GroupUse_Sell" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>开始销售</title></head>
<body>
    <form id="form1" runat="server">
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
            <HeaderTemplate>时间 | 员工 | 服务器 | 业务号 | 结束值 | 班次 | 操作</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("G_Time") %> | <asp:Label ID="Label1" runat="server" Text='<%# Eval("P_ID") %>' /> |
                <asp:Label ID="Label2" runat="server" Text='<%# Eval("S_ServerID") %>' /> | <%# Eval("P_BusinessID") %> |
                <%# Eval("G_EndJobValue") %> | <%# Eval("G_Day").ToString() == "1" ? "早班" : "晚班" %> |
                <a href='Sell_Add.aspx?id=<%# Eval("ID") %>&amp;day=<%# Eval("G_Day") %>'>销售</a>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
