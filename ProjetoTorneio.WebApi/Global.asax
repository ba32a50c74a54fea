<%@ Application Inherits="ProjetoTorneio.WebApi.WebApiApplication" Language="C#" %>
