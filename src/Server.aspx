<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Server.aspx.cs" Inherits="TalteLix.Server" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>服务器</title></head>
<body>
    <form id="form1" runat="server">
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>编号 | 服务器 | 操作</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("S_ID") %> | <%# Eval("S_Name") %> |
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("S_ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
        <p><asp:Label ID="Label1" runat="server" Text="服务器名称:" /> <asp:TextBox ID="TextBox1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
