<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Stories>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Story</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Title) %></h2>
    <p><%= Html.Encode(Model.Description) %></p>
    <p>Acceptance: <%= Html.Encode(Model.Acceptance) %></p>
    <p>Notes: <%= Html.Encode(Model.Notes) %></p>
    <p>Estimate: <%= Html.Encode(Model.Estimate) %>, priority: <%= Html.Encode(Model.Priority) %></p>
    <p>Sprint: <%= Model.Sprints == null ? "" : Html.ActionLink(Model.Sprints.Title, "Details", "Sprints", new { id = Model.Sprints.SprintId }, null).ToString() %></p>
    <p>Effort: <%= Html.Encode(Model.Efforts == null ? "" : Model.Efforts.Title) %>, product: <%= Html.Encode(Model.Products == null ? "" : Model.Products.Title) %></p>
    <p>Requested by <%= Html.Encode(Model.RequestedBy) %>, created by <%= Html.Encode(Model.CreatedBy) %>, modified by <%= Html.Encode(Model.ModifiedBy) %></p>
    <h3>Tasks</h3>
    <ul>
    <% foreach (var task in Model.Tasks) { %>
        <li><%= Html.Encode(task.Title) %> (estimate <%= Html.Encode(task.Estimate) %>, actual <%= Html.Encode(task.Actual) %>)</li>
    <% } %>
    </ul>
    <p><%= Html.ActionLink("Edit", "Edit", new { id = Model.StoryId }) %> | <%= Html.ActionLink("Back to List", "Index") %></p>
</asp:Content>
