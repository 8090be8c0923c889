<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Personnel.aspx.cs" Inherits="TalteLix.Personnel" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>员工</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <a href="Personnel_Add.aspx">添加员工</a>
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>工号 | 姓名 | 电话 | 地址 | 入职 | 组长 | 操作</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("P_Number") %> | <%# Eval("P_Name") %> | <%# Eval("P_Phone") %> | <%# Eval("P_Address") %> |
                <%# Eval("P_StartTime", "{0:yyyy-MM-dd}") %> | <asp:Label ID="Label1" runat="server" Text='<%# Eval("A_Admin_ID") %>' /> |
                <a href='EditPersonnel.aspx?id=<%# Eval("P_ID") %>'>编辑</a>
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("P_ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
