<%@ Page Language="C#" Inherits="Account_Login" %>
<form runat="server">
    <asp:Login ID="LoginUser" runat="server" />
    <asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink>
</form>
