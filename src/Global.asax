<%@ Application Inherits="BackLogger.MvcApplication" Language="C#" %>
