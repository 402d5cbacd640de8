<%@ Control Language="C#" Inherits="UserGroupBrowse.ctlUserGroupBrowser" %>
<input type="hidden" id="hidSiteName" runat="server" />
<asp:TextBox ID="txtUserName" runat="server" />
<asp:ImageButton ID="imgButtonCheckNames" runat="server" AlternateText="Check Names" OnClick="ValidateSharePointUser" />
<a id="UserField_browse" runat="server">Browse</a>
<asp:Label ID="lblIncorrectUserIDMessagebox" runat="server" />
