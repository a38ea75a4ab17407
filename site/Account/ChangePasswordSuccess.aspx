<%@ Page Language="C#" Inherits="Account_ChangePasswordSuccess" %>
<p>Your password has been changed.</p>
