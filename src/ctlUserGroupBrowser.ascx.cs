/*
 * Code-behind for a user-or-group picker control. Each page load stores the current site name in a
 * hidden field. The image-button handler checks the text box, replacing its text with the name
 * resolved by SPUtil.GetValidUserGroupName, or shows a message in the label when the box is empty
 * or nothing matches.
 */
namespace UserGroupBrowse
{
    using System;
    using System.Web.UI.HtmlControls;
    public class ctlUserGroupBrowser : System.Web.UI.UserControl
    {
        protected HtmlInputHidden hidSiteName;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.ImageButton imgButtonCheckNames;
        protected HtmlAnchor UserField_browse;
        protected System.Web.UI.WebControls.Label lblIncorrectUserIDMessagebox;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.hidSiteName.Value = SPUtil.GetCurrentSiteName();
        }

        private void ValidateSharePointUser()
        {
            String strUser = this.txtUserName.Text;
            this.lblIncorrectUserIDMessagebox.Text = string.Empty;
            // Only an exact empty string is rejected here; whitespace-only input still goes on to
            // the lookup.
            if (strUser.Equals(string.Empty))
            {
                this.lblIncorrectUserIDMessagebox.Text = "The To field cannot be a blank or null value. Please specify a user to assign this task to.";
            }
            else
            {
                strUser = SPUtil.GetValidUserGroupName(strUser);
                if (!strUser.Equals(string.Empty))
                {
                    this.txtUserName.Text = strUser;
                    this.lblIncorrectUserIDMessagebox.Text = string.Empty;
                }
                else
                {
                    this.lblIncorrectUserIDMessagebox.Text = "No exact match was found.";
                }
            }
        }

        /// <summary>
        /// This overload has the image-button click signature and just forwards to the
        /// parameterless check.
        /// </summary>
        protected void ValidateSharePointUser(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            ValidateSharePointUser();
        }


    }
}
