<%@ Application Inherits="DeleteUpdateItemsDb.MvcApplication" Language="C#" %>
