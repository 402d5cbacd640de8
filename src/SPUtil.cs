/*
 * Resolves a typed user or group name against the current SharePoint web. GetValidUserGroupName
 * strips any domain or claims prefix with pGetUserNameOnly. It then scans the web's users and
 * associated groups under elevated privileges, returning the full login name or group name, or an
 * empty string when nothing matches.
 */
namespace UserGroupBrowse{
    using System;
    using System.Web;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.WebControls;
    using Microsoft.SharePoint.Utilities;

    public class SPUtil {

        public static string GetCurrentSiteName() {
            SPWeb web = SPControl.GetContextWeb(HttpContext.Current);
            return web.Name;
        }
        public static string GetValidUserGroupName(string userName) {

            // The input is normalised first, so "CORP\jsmith" and "jsmith" both compare against
            // the bare account part of each stored login.
            userName = pGetUserNameOnly(userName);

            SPWeb contextWeb = SPControl.GetContextWeb(HttpContext.Current);
            string userGroupNameFound = string.Empty;
            SPSecurity.RunWithElevatedPrivileges(delegate(){
                // The context web keeps the caller's rights: open it again under elevation.
                using (SPSite site = new SPSite(contextWeb.Url))
                using (SPWeb web = site.OpenWeb()) {
                    foreach (SPUser user in web.AllUsers) {
                        string loginNameOnly = pGetUserNameOnly(user.LoginName);
                        if (loginNameOnly == userName) {
                            userGroupNameFound = user.LoginName;
                            break;
                        }
                    }
                    //check if it is a SharePoint UserGroup
                    for (int i = 0; i < web.AssociatedGroups.Count; i++) {
                        if (web.AssociatedGroups[i].Name == userName) {
                            userGroupNameFound = web.AssociatedGroups[i].Name;
                            break;
                        }
                    }
                }
            });//run with elevated privileges
            return userGroupNameFound;

        }
        /// <summary>
        /// Returns the text after the last backslash or, when there is none, after the last colon:
        /// "CORP\jsmith" gives "jsmith", "a:b" gives "b", and text with neither comes back
        /// unchanged.
        /// </summary>
        static string pGetUserNameOnly(string userName) {
            string[] loginNameSplit = new string[] { userName };
            if (userName.IndexOf('\\') != -1) {
                loginNameSplit = userName.Split(new char[] { '\\' });
            }
            else {
                loginNameSplit = userName.Split(new char[] { ':' });
            }
            return loginNameSplit.Length > 1 ? loginNameSplit[loginNameSplit.Length - 1] : loginNameSplit[0];

        }

    }//class
}
