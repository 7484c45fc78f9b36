<%@ WebHandler Language="C#" CodeBehind="lefttree.ashx.cs" Class="VALRELIO.Services.Preference.Web.Ajax.lefttree" %>
