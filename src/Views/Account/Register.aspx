<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Register</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create a New Account</h2>
    <p>Passwords are required to be a minimum of <%= Html.Encode(ViewData["PasswordLength"]) %> characters in length.</p>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>User name: <%= Html.TextBox("userName") %></p>
        <p>Email: <%= Html.TextBox("email") %></p>
        <p>Password: <%= Html.Password("password") %></p>
        <p><input type="submit" value="Register" /></p>
    <% } %>
</asp:Content>
