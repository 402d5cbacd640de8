<%@ Page Language="C#" %>
<%@ Register TagPrefix="ugb" TagName="UserGroupBrowser" Src="~/src/ctlUserGroupBrowser.ascx" %>
<html>
<body>
<form runat="server">
<ugb:UserGroupBrowser ID="picker" runat="server" />
</form>
</body>
</html>
