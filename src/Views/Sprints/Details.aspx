<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Sprints>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Sprint</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Title) %></h2>
    <p><%= Html.Encode(Model.Description) %></p>
    <p>From <%= Html.Encode(Model.StartDateTime.ToShortDateString()) %> to <%= Html.Encode(Model.EndDateTime.ToShortDateString()) %></p>
    <h3>Stories</h3>
    <table>
        <tr><th>Title</th><th>Effort</th><th>Priority</th></tr>
    <% foreach (var story in Model.Stories) { %>
        <tr>
            <td><%= Html.ActionLink(story.Title, "Details", "Stories", new { id = story.StoryId }, null) %></td>
            <td><%= Html.Encode(story.Efforts == null ? "" : story.Efforts.Title) %></td>
            <td><%= Html.Encode(story.Priority) %></td>
        </tr>
    <% } %>
    </table>
    <p><%= Html.ActionLink("Add a story", "Create", "Stories", new { id = Model.SprintId }, null) %> |
       <%= Html.ActionLink("Edit", "Edit", new { id = Model.SprintId }) %> |
       <%= Html.ActionLink("Back to List", "Index") %></p>
</asp:Content>
