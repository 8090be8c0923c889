<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="TalteLix.Main" %>
<!DOCTYPE html>
<html>
<head><title>TalteLix</title></head>
<frameset rows="60,*">
    <frame src="Top.aspx" name="top" />
    <frameset cols="200,*">
        <frame src="Left.aspx" name="left" />
        <frame src="center.aspx" name="main" />
    </frameset>
</frameset>
</html>
