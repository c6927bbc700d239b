<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Stories>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Create Story</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Create Story</h2>
    <% Html.RenderPartial("StoryFields"); %>
</asp:Content>
