<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=gbk">
<title>会员注册</title>
</head>
<body>
<h3>会员注册</h3>
<form method="post" action="registerAction.do">
<p>用户名：<input type="text" name="$mname" id="$mname" value=""></p>
<p>密码：<input type="password" name="pwd" id="pwd" value=""></p>
<p>邮箱：<input type="text" name="email" id="email" value=""></p>
<p><input type="submit" value="注册"></p>
</form>
</body>
</html>
