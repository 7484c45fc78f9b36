<%@ WebHandler Language="C#" CodeBehind="handler1.ashx.cs" Class="VALRELIO.Services.Preference.Web.Ajax.GetPlatPreference" %>
