<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<BackLogger.Models.Sprints>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Sprints</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sprints</h2>
    <table>
        <tr><th>Title</th><th>Description</th><th>Start</th><th>End</th><th></th></tr>
    <% foreach (var item in Model) { %>
        <tr>
            <td><%= Html.ActionLink(item.Title, "Details", new { id = item.SprintId }) %></td>
            <td><%= Html.Encode(item.Description) %></td>
            <td><%= Html.Encode(item.StartDateTime.ToShortDateString()) %></td>
            <td><%= Html.Encode(item.EndDateTime.ToShortDateString()) %></td>
            <td><%= Html.ActionLink("Edit", "Edit", new { id = item.SprintId }) %> |
                <%= Html.ActionLink("Delete", "Delete", new { id = item.SprintId }) %></td>
        </tr>
    <% } %>
    </table>
    <p><%= Html.ActionLink("Create New", "Create") %></p>
</asp:Content>
