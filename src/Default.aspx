<%@ Page Language="C#" AutoEventWireup="true" Inherits="BackLogger._Default" %>
