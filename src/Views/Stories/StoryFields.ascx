<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BackLogger.Models.Stories>" %>
<%= Html.ValidationSummary() %>
<% using (Html.BeginForm()) { %>
    <p>Title: <%= Html.TextBox("Title") %> <%= Html.ValidationMessage("Title") %></p>
    <p>Description: <%= Html.TextArea("Description") %> <%= Html.ValidationMessage("Description") %></p>
    <p>Acceptance: <%= Html.TextArea("Acceptance") %></p>
    <p>Notes: <%= Html.TextArea("Notes") %></p>
    <p>Estimate: <%= Html.TextBox("Estimate") %> Priority: <%= Html.TextBox("Priority") %></p>
    <p>Requested by: <%= Html.TextBox("RequestedBy") %></p>
    <p>Sprint: <%= Html.DropDownList("Sprint", "") %> Effort: <%= Html.DropDownList("Effort", "") %> Product: <%= Html.DropDownList("Product", "") %></p>
    <p>Active: <%= Html.CheckBox("Active", Model == null || Model.Active) %></p>
    <p><input type="submit" value="Save" /></p>
<% } %>
<p><%= Html.ActionLink("Back to List", "Index") %></p>
