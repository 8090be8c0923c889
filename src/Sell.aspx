<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Sell.aspx.cs" Inherits="TalteLix.Sell" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>销售列表</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>时间 | 业务号 | 客户ID | 客户名称 | 数量 | 单价 | 金额 | 类型 | 状态 | 服务器 | 班次 | 组长 | 操作</HeaderTemplate>
            <ItemTemplate>
                <asp:Label ID="Label9" runat="server" Text='<%# Eval("S_Time") %>' /> | <%# Eval("P_BusinessID") %> | <%# Eval("S_CliectID") %> | <%# Eval("S_CliectName") %> |
                <asp:Label ID="Label7" runat="server" Text='<%# Eval("S_Count") %>' /> | <asp:Label ID="Label8" runat="server" Text='<%# Eval("S_Price") %>' /> |
                <asp:Label ID="Label6" runat="server" /> | <asp:Label ID="Label1" runat="server" Text='<%# Eval("S_Type") %>' /> |
                <asp:Label ID="Label2" runat="server" Text='<%# Eval("S_State") %>' /> | <asp:Label ID="Label3" runat="server" Text='<%# Eval("S_ServerID") %>' /> |
                <asp:Label ID="Label4" runat="server" Text='<%# Eval("S_Day") %>' /> | <asp:Label ID="Label5" runat="server" Text='<%# Eval("A_Admin_ID") %>' /> |
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Edit" CommandArgument='<%# Eval("S_ID") %>'>编辑</asp:LinkButton>
                <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Delete" CommandArgument='<%# Eval("S_ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
