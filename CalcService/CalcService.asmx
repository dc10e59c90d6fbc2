<%@ WebService Language="C#" Class="CalcService" %>
