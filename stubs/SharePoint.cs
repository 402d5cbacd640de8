// Stand-in for SharePoint's server object model, holding only what src/SPUtil.cs calls.
// A web is read from web.xml in the folder at its URL:
// <web name="hr"><user login="CONTOSO\jsmith"/><group name="HR Members"/></web>
// The example's visitors are anonymous: only a web opened under elevation lists its users and groups.
namespace Microsoft.SharePoint
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Xml;

    public class SPUser { public string LoginName { get; set; } }

    public class SPGroup { public string Name { get; set; } }

    public class SPWeb : IDisposable
    {
        readonly bool elevated;
        readonly List<SPUser> allUsers = new List<SPUser>();
        readonly List<SPGroup> associatedGroups = new List<SPGroup>();
        public string Name { get; private set; }
        public string Url { get; private set; }
        public List<SPUser> AllUsers { get { Demand(); return allUsers; } }
        public List<SPGroup> AssociatedGroups { get { Demand(); return associatedGroups; } }

        internal SPWeb(string url, bool elevated)
        {
            Url = url;
            this.elevated = elevated;
            XmlDocument doc = new XmlDocument();
            doc.Load(HttpContext.Current.Server.MapPath(new Uri(url).AbsolutePath + "web.xml"));
            Name = doc.DocumentElement.GetAttribute("name");
            foreach (XmlElement user in doc.DocumentElement.SelectNodes("user"))
                allUsers.Add(new SPUser { LoginName = user.GetAttribute("login") });
            foreach (XmlElement group in doc.DocumentElement.SelectNodes("group"))
                associatedGroups.Add(new SPGroup { Name = group.GetAttribute("name") });
        }

        void Demand() { if (!elevated) throw new UnauthorizedAccessException("Access denied."); }

        public void Dispose() { }
    }

    // A site takes the rights in force when it is made.
    public class SPSite : IDisposable
    {
        readonly string url;
        readonly bool elevated = SPSecurity.Elevated;
        public SPSite(string url) { this.url = url; }
        public SPWeb OpenWeb() { return new SPWeb(url, elevated); }
        public void Dispose() { }
    }

    public static class SPSecurity
    {
        [ThreadStatic] internal static bool Elevated;

        public static void RunWithElevatedPrivileges(Action code)
        {
            bool was = Elevated;
            Elevated = true;
            try { code(); } finally { Elevated = was; }
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    using System;
    using System.Web;

    public static class SPControl
    {
        // The web of the requested page's folder, with the visitor's rights even under elevation.
        public static SPWeb GetContextWeb(HttpContext context)
        {
            return new SPWeb(new Uri(context.Request.Url, ".").AbsoluteUri, false);
        }
    }
}

// SPUtil.cs imports this namespace and calls nothing in it.
namespace Microsoft.SharePoint.Utilities
{
    public static class SPUtility { }
}
