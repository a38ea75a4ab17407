<%@ Page Language="C#" Inherits="Account_ChangePassword" %>
<form runat="server">
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="ChangePasswordSuccess.aspx" ContinueDestinationPageUrl="ChangePasswordSuccess.aspx" />
</form>
