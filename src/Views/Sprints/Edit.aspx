<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Sprints>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit Sprint</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit Sprint</h2>
    <% Html.RenderPartial("SprintFields"); %>
</asp:Content>
