<%@ WebService Language="C#" Class="filtering" %>
