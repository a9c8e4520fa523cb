<%@ Application Inherits="BloodBank.Global" Language="C#" %>
