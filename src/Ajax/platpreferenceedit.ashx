<%@ WebHandler Language="C#" CodeBehind="platpreferenceedit.ashx.cs" Class="VALRELIO.Services.Preference.Web.Ajax.PlatPreferenceEdit" %>
