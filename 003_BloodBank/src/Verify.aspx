<%@ Page Language="C#" Inherits="BloodBank.Verify" %>
<!DOCTYPE html>
<html>
<head><title>Blood Bank - Login</title></head>
<body>
<form id="form1" runat="server"></form>
</body>
</html>
