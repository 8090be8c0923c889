<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Produce.aspx.cs" Inherits="TalteLix.Produce" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>账号</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <a href="Produce_Add.aspx">添加账号</a>
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>工号 | 姓名 | 服务器 | 技能 | 坐骑 | 价值 | 损耗 | 职业 | 业务号 | 等级 | 操作</HeaderTemplate>
            <ItemTemplate>
                <asp:Label ID="Label2" runat="server" Text='<%# Eval("P_ID") %>' /> | <asp:Label ID="Label3" runat="server" /> |
                <asp:Label ID="Label4" runat="server" Text='<%# Eval("S_ServerID") %>' /> | <%# Eval("P_Skill") %> | <%# Eval("P_Monture") %> |
                <%# Eval("P_Value") %> | <%# Eval("P_Lose") %> | <%# Eval("P_Job") %> | <%# Eval("P_BusinessID") %> | <%# Eval("P_Grade") %> |
                <a href='Produce_Edit.aspx?id=<%# Eval("ID") %>'>编辑</a>
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
