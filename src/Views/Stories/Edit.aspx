<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BackLogger.Models.Stories>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Edit Story</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit Story</h2>
    <% Html.RenderPartial("StoryFields"); %>
</asp:Content>
