<%@ Page Language="C#" %>
<p>Signed in as <asp:LoginName runat="server" /></p>
