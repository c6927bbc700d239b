<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Sprints>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit Sprint</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit Sprint</h2>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm()) { %>
        <p>Title: <%= Html.TextBox("Title") %> <%= Html.ValidationMessage("Title") %></p>
        <p>Description: <%= Html.TextArea("Description") %></p>
        <p>Start: <%= Html.TextBox("StartDateTime") %> <%= Html.ValidationMessage("StartDateTime") %></p>
        <p>End: <%= Html.TextBox("EndDateTime") %> <%= Html.ValidationMessage("EndDateTime") %></p>
        <p>Active: <%= Html.CheckBox("Active") %></p>
        <p><input type="submit" value="Save" /></p>
    <% } %>
    <p><%= Html.ActionLink("Back to List", "Index") %></p>
</asp:Content>
