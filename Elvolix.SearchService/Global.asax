<%@ Application Language="C#" Inherits="Global" %>
