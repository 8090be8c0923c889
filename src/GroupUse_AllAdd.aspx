<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GroupUse_AllAdd.aspx.cs" Inherits="TalteLix.GroupUse_AllAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>小组批量上班登记</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="组长:" />
        <asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="员工"><ItemTemplate>
                    <asp:TextBox ID="txtName" runat="server" ReadOnly="true" Text='<%# Eval("P_ID") %>' />
                    <asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("P_ID") %>' />
                    <asp:HiddenField ID="HiddenField3" runat="server" Value='<%# Eval("ID") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="服务器"><ItemTemplate>
                    <asp:TextBox ID="txtServer" runat="server" ReadOnly="true" Text='<%# Eval("S_ServerID") %>' />
                    <asp:HiddenField ID="HiddenField2" runat="server" Value='<%# Eval("S_ServerID") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="开始值"><ItemTemplate><asp:TextBox ID="txtStartJodValue" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="业务号"><ItemTemplate><asp:TextBox ID="txtTaskValue" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="班次"><ItemTemplate>
                    <asp:DropDownList ID="DropDownList1" runat="server">
                        <asp:ListItem Value="1">早班</asp:ListItem>
                        <asp:ListItem Value="2">晚班</asp:ListItem>
                    </asp:DropDownList>
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="Button1" runat="server" Text="全部登记" OnClick="Button1_Click" />
        <asp:Label ID="Label2" runat="server" />
    </form>
</body>
</html>
