/*
 * Enrolls the current device from request values. Page_Load calls tryAutoEnroll on every request,
 * postbacks included. Enrollment needs both UserAuthkey and USER_NAME, the names
 * mod_enrollByAuthKey puts in its jumper redirect; without them nothing happens.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;

namespace ScheMe.WebUserControls
{
    public partial class mod_enrollByJumperAuthKey : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            tryAutoEnroll();
        }

        public void tryAutoEnroll()
        {
            string AK = "";
            string USER_NAME = "";
            string userAgent = "";
            bool okEnroll = false;
            string ipAddress = "";
            string reverseIP = "";

            try
            {
                // Request[...] searches query string, form, cookies and server variables, so the
                // values may come from any of these. Absent keys give null.
                AK = Request["UserAuthkey"];
                USER_NAME = Request["USER_NAME"];
                userAgent = Request.UserAgent;
            }
            catch { }

            if (!string.IsNullOrEmpty(USER_NAME) && !string.IsNullOrEmpty(AK))
            {
                ipAddress = Request.UserHostAddress;
                reverseIP = dnsUtils.ReverseLookup(ipAddress);
                // The key is first passed through devicesAuthProxy.decodeKey. The raw key is tried
                // only if that enrollment fails and ML.confReadBool returns true for
                // "enablePlain". Either way the request redirects: to "Default" on success, to
                // "UserAdmin" otherwise.
                okEnroll = devicesAuthProxy.stObj.enrollDevice(devicesAuthProxy.decodeKey(AK), ipAddress, reverseIP, userAgent, USER_NAME); // caso "normale" con j-key dato da admin
                if (ML.confReadBool("enablePlain") && !okEnroll)
                {
                    okEnroll = devicesAuthProxy.stObj.enrollDevice(AK, ipAddress, reverseIP, userAgent, USER_NAME);// try plain per test...
                }
                if (okEnroll)
                {
                    Response.Redirect("Default");
                }
                else
                {
                    Response.Redirect("UserAdmin");
                }

            }
        }

    }
}
