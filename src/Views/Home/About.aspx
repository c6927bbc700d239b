<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">About Us</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>BackLogger keeps a team's backlog: sprints, stories, their efforts and products.</p>
</asp:Content>
