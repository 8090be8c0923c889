<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GroupUse_Edit.aspx.cs" Inherits="TalteLix.GroupUse_Edit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>小组登记</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <asp:Label ID="Label13" runat="server" Text="小组登记列表" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
            <HeaderTemplate>时间 | 工号 | 姓名 | 服务器 | 开始值 | 结束值 | 业务号 | 班次 | 操作</HeaderTemplate>
            <ItemTemplate>
                <asp:Image ID="Image1" runat="server" AlternateText="进行中" />
                <asp:Label ID="Label2" runat="server" ForeColor="Red" Text='<%# Eval("G_Time") %>' /> |
                <asp:Label ID="Label3" runat="server" Text='<%# Eval("P_ID") %>' /> | <asp:Label ID="Label4" runat="server" /> |
                <asp:Label ID="Label5" runat="server" Text='<%# Eval("S_ServerID") %>' /> |
                <asp:Label ID="Label6" runat="server" Text='<%# Eval("G_StartJobValue") %>' /> | <asp:Label ID="Label7" runat="server" Text='<%# Eval("G_EndJobValue") %>' /> |
                <asp:Label ID="Label8" runat="server" Text='<%# Eval("P_BusinessID") %>' /> | <asp:Label ID="Label11" runat="server" Text='<%# Eval("G_Day") %>' /> |
                <asp:Label ID="Label12" runat="server" Text='<%# Eval("G_Count") %>' />
                <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Job" CommandArgument='<%# Eval("ID") %>'>下班登记</asp:LinkButton>
                <asp:LinkButton ID="LinkButton3" runat="server" CommandName="Edit" CommandArgument='<%# Eval("ID") %>'>编辑</asp:LinkButton>
                <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Delete" CommandArgument='<%# Eval("ID") %>'>删除</asp:LinkButton>
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
