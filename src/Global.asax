<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="VALRELIO.Services.Preference.Web.Global" %>
