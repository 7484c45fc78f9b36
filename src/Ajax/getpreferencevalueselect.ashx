<%@ WebHandler Language="C#" CodeBehind="getpreferencevalueselect.ashx.cs" Class="VALRELIO.Services.Preference.Web.Ajax.GetPreferenceValueSelect" %>
