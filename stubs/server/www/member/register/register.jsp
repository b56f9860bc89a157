<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=gbk">
<title>会员注册</title>
</head>
<frameset rows="*">
<frame name="MainFrame" id="MainFrame" src="registerForm.jsp">
</frameset>
</html>
