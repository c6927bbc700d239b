<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<BackLogger.Models.Stories>>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Stories</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Stories</h2>
    <p>Drag a story to a new place to change its priority.</p>
    <table>
        <tr><th>Priority</th><th>Title</th><th>Sprint</th><th>Effort</th><th>Product</th><th></th></tr>
        <tbody id="stories">
    <% foreach (var item in Model.OrderBy(s => s.Priority)) { %>
        <tr id="story_<%= item.StoryId %>" draggable="true">
            <td><%= Html.Encode(item.Priority) %></td>
            <td><%= Html.ActionLink(item.Title, "Details", new { id = item.StoryId }) %></td>
            <td><%= Html.Encode(item.Sprints == null ? "" : item.Sprints.Title) %></td>
            <td><%= Html.Encode(item.Efforts == null ? "" : item.Efforts.Title) %></td>
            <td><%= Html.Encode(item.Products == null ? "" : item.Products.Title) %></td>
            <td><%= Html.ActionLink("Edit", "Edit", new { id = item.StoryId }) %> | <%= Html.ActionLink("Delete", "Delete", new { id = item.StoryId }) %></td>
        </tr>
    <% } %>
        </tbody>
    </table>
    <p><%= Html.ActionLink("Create New", "Create") %></p>
    <script type="text/javascript">
        // Drops the dragged row in the place of the row it is dropped on, then posts the rows' ids in their new order.
        var list = document.getElementById("stories"), dragged = null;
        list.ondragstart = function (e) { dragged = e.target.closest("tr"); e.dataTransfer.setData("text/plain", dragged.id); };
        list.ondragover = function (e) { e.preventDefault(); };
        list.ondrop = function (e) {
            e.preventDefault();
            var target = e.target.closest("tr");
            if (!dragged || !target || target === dragged) return;
            list.insertBefore(dragged, dragged.compareDocumentPosition(target) & Node.DOCUMENT_POSITION_FOLLOWING ? target.nextSibling : target);
            var positions = Array.prototype.map.call(list.rows, function (row) { return "positions=" + encodeURIComponent(row.id); });
            var request = new XMLHttpRequest();
            request.open("POST", "<%= Url.Action("UpdatePriority") %>");
            request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            request.onload = function () { location.reload(); };
            request.send(positions.join("&"));
        };
    </script>
</asp:Content>
