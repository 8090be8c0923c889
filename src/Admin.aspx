<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin.aspx.cs" Inherits="TalteLix.Admin" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>管理员</title></head>
<body>
    <form id="form1" runat="server">
        <a href="Admin_Add.aspx">添加管理员</a>
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>账号 | 姓名 | 角色 | 电话 | 操作</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("A_Login_ID") %> | <%# Eval("A_Admin_Name") %> |
                <asp:Label ID="Label1" runat="server" Text='<%# Eval("A_Type") %>' /> | <%# Eval("A_Phone") %> |
                <a href='Admin_Edit.aspx?id=<%# Eval("A_Admin_ID") %>'>编辑</a>
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("A_Admin_ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
