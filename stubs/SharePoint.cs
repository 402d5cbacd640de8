// Stand-in for SharePoint's server object model, holding only what src/SPUtil.cs calls.
// The current web is read from web.xml beside the requested page:
// <web name="hr"><user login="CONTOSO\jsmith"/><group name="HR Members"/></web>
namespace Microsoft.SharePoint
{
    using System;
    using System.Collections.Generic;

    public class SPUser { public string LoginName { get; set; } }

    public class SPGroup { public string Name { get; set; } }

    public class SPWeb
    {
        public string Name { get; set; }
        public List<SPUser> AllUsers { get; } = new List<SPUser>();
        public List<SPGroup> AssociatedGroups { get; } = new List<SPGroup>();
    }

    public static class SPSecurity
    {
        public static void RunWithElevatedPrivileges(Action code) { code(); }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    using System.Web;
    using System.Xml;

    public static class SPControl
    {
        public static SPWeb GetContextWeb(HttpContext context)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(context.Server.MapPath("web.xml"));
            SPWeb web = new SPWeb { Name = doc.DocumentElement.GetAttribute("name") };
            foreach (XmlElement user in doc.DocumentElement.SelectNodes("user"))
                web.AllUsers.Add(new SPUser { LoginName = user.GetAttribute("login") });
            foreach (XmlElement group in doc.DocumentElement.SelectNodes("group"))
                web.AssociatedGroups.Add(new SPGroup { Name = group.GetAttribute("name") });
            return web;
        }
    }
}

// SPUtil.cs imports this namespace and calls nothing in it.
namespace Microsoft.SharePoint.Utilities
{
    public static class SPUtility { }
}
