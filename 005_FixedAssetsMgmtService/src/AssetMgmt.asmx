<%@ WebService Language="C#" Class="FixedAssetsMgmtService.AssetMgmt" %>
