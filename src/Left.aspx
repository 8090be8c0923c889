<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Left.aspx.cs" Inherits="TalteLix.Left" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Menu</title></head>
<body>
    <div id="D_Admin" runat="server">
        <b>系统管理</b><br />
        <asp:HyperLink ID="H_Admin" runat="server" NavigateUrl="Admin.aspx" Target="main">管理员</asp:HyperLink><br />
        <a href="Admin_Add.aspx" target="main">添加管理员</a><br />
        <a href="Server.aspx" target="main">服务器</a>
    </div>
    <div id="D_Personnel" runat="server">
        <b>员工</b><br />
        <asp:HyperLink ID="H_Personnel" runat="server" NavigateUrl="Personnel.aspx" Target="main">员工列表</asp:HyperLink><br />
        <a href="Personnel_Add.aspx" target="main">添加员工</a>
    </div>
    <div id="D_Produce" runat="server">
        <b>账号</b><br />
        <asp:HyperLink ID="H_Produce" runat="server" NavigateUrl="Produce.aspx" Target="main">账号列表</asp:HyperLink><br />
        <a href="Produce_Add.aspx" target="main">添加账号</a>
    </div>
    <div id="D_PersonnelUse" runat="server">
        <b>个人登记</b><br />
        <asp:HyperLink ID="H_PersonnelUse" runat="server" NavigateUrl="PersonnelUse.aspx" Target="main">登记列表</asp:HyperLink><br />
        <a href="PersonnelUseGet.aspx" target="main">上班登记</a><br />
        <a href="PersonnelUse_All_Add.aspx" target="main">批量上班登记</a><br />
        <a href="PersonnelUseAll.aspx" target="main">登记查询</a>
    </div>
    <div id="D_GroupUse" runat="server">
        <b>小组登记</b><br />
        <asp:HyperLink ID="H_GroupUse" runat="server" NavigateUrl="GroupUse.aspx" Target="main">小组登记列表</asp:HyperLink><br />
        <a href="GroupUseGet.aspx" target="main">小组上班登记</a><br />
        <a href="GroupUse_AllAdd.aspx" target="main">批量上班登记</a><br />
        <a href="GroupUse_AllDown.aspx" target="main">批量下班登记</a>
    </div>
    <div id="D_Count" runat="server">
        <b>统计</b><br />
        <asp:HyperLink ID="H_PersonnelCount" runat="server" NavigateUrl="PersonnelCount.aspx" Target="main">登记统计</asp:HyperLink><br />
        <asp:HyperLink ID="H_SellCount" runat="server" NavigateUrl="SellCount.aspx" Target="main">销售统计</asp:HyperLink><br />
        <a href="ProduceCount.aspx" target="main">销售明细统计</a>
    </div>
    <div id="D_Sell" runat="server">
        <b>销售</b><br />
        <div id="D_GroupUse_Sell" runat="server">
            <asp:HyperLink ID="H_GroupUse_Sell" runat="server" NavigateUrl="GroupUse_Sell.aspx" Target="main">开始销售</asp:HyperLink>
        </div>
        <div id="D_H_Sell" runat="server">
            <asp:HyperLink ID="H_Sell" runat="server" NavigateUrl="Sell.aspx" Target="main">销售列表</asp:HyperLink>
        </div>
    </div>
    <a href="Out.aspx" target="_top">退出</a>
</body>
</html>
