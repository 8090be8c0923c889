<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GroupUseGet.aspx.cs" Inherits="TalteLix.GroupUseGet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>小组上班登记</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>工号 | 姓名 | 服务器 | 业务号 | 操作</HeaderTemplate>
            <ItemTemplate>
                <asp:Label ID="Label2" runat="server" Text='<%# Eval("P_ID") %>' /> | <asp:Label ID="Label3" runat="server" /> |
                <asp:Label ID="Label4" runat="server" Text='<%# Eval("S_ServerID") %>' /> | <%# Eval("P_BusinessID") %> |
                <a href='GroupUse_Add.aspx?id=<%# Eval("P_ID") %>&amp;Produce_ID=<%# Eval("ID") %>&amp;S_ServerID=<%# Eval("S_ServerID") %>&amp;A_Admin_ID=<%# Eval("A_Admin_ID") %>&amp;Type=1'>上班登记</a>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
