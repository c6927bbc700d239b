<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Change Password</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <p>New passwords are required to be a minimum of <%= Html.Encode(ViewData["PasswordLength"]) %> characters in length.</p>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Current password: <%= Html.Password("currentPassword") %></p>
        <p>New password: <%= Html.Password("newPassword") %></p>
        <p><input type="submit" value="Change Password" /></p>
    <% } %>
</asp:Content>
