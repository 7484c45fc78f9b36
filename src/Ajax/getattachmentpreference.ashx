<%@ WebHandler Language="C#" CodeBehind="getattachmentpreference.ashx.cs" Class="VALRELIO.Services.Preference.Web.ajax.GetAttachmentPreference" %>
