<%@ Page Language="C#" %>
<%@ Register TagPrefix="texy" Namespace="Fennelio.TexyNet.Web.UI" Assembly="Fennelio.TexyNet" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Strict//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head><title>Texyfy</title></head>
<body>
<texy:Texyfy runat="server">
Hello **world**, this text is *converted* by the Texyfy control.

Read "the guide":[guide] or "the examples":examples.html.

[guide]: /guide/index.html
</texy:Texyfy>
</body>
</html>
