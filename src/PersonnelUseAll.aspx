<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PersonnelUseAll.aspx.cs" Inherits="TalteLix.PersonnelUseAll" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>登记查询</title></head>
<body>
    <form id="form1" runat="server">
        组长: <asp:DropDownList ID="DropDownList1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
        <asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList1_ItemDataBound">
            <HeaderTemplate>时间 | 员工 | 服务器 | 开始值 | 结束值 | 状态</HeaderTemplate>
            <ItemTemplate>
                <%# Eval("P_Time") %> | <asp:Label ID="Label_P_Count" runat="server" Text='<%# Eval("P_ID") %>' /> |
                <asp:Label ID="Lable_S_Count" runat="server" Text='<%# Eval("S_ServerID") %>' /> |
                <%# Eval("P_StartJobValue") %> | <%# Eval("P_EndJobValue") %> |
                <asp:Label ID="Label_P_Complete" runat="server" Text='<%# Eval("P_Complete") %>' />
            </ItemTemplate>
        </asp:DataList>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
