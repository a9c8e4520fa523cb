<%@ Application Inherits="FixedAssetsMgmtService.Global" Language="C#" %>
