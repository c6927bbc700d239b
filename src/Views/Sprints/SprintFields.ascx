<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BackLogger.Models.Sprints>" %>
<%= Html.ValidationSummary() %>
<% using (Html.BeginForm()) { %>
    <p>Title: <%= Html.TextBox("Title") %> <%= Html.ValidationMessage("Title") %></p>
    <p>Description: <%= Html.TextArea("Description") %></p>
    <p>Start: <%= Html.TextBox("StartDateTime") %> <%= Html.ValidationMessage("StartDateTime") %></p>
    <p>End: <%= Html.TextBox("EndDateTime") %> <%= Html.ValidationMessage("EndDateTime") %></p>
    <p>Active: <%= Html.CheckBox("Active", Model == null || Model.Active) %></p>
    <p><input type="submit" value="Save" /></p>
<% } %>
<p><%= Html.ActionLink("Back to List", "Index") %></p>
