<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Sprints>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Create Sprint</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create Sprint</h2>
    <% Html.RenderPartial("SprintFields"); %>
</asp:Content>
