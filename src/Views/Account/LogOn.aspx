<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Log On</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log On</h2>
    <p>Please enter your user name and password. <%= Html.ActionLink("Register", "Register") %> if you don't have an account.</p>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm(new { returnUrl = Request.QueryString["ReturnUrl"] })) { %>
        <p>User name: <%= Html.TextBox("userName") %></p>
        <p>Password: <%= Html.Password("password") %></p>
        <p><input type="submit" value="Log On" /></p>
    <% } %>
</asp:Content>
