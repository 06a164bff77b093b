<%@ WebService Language="C#" Class="rentaTo.filtering" %>
