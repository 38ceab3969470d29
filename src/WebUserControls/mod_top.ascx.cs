/*
 * Top bar control that applies the same page guard as mod_header. On the first request it sets the
 * timer, the title and the previous and current page names. On every request, unless titolo
 * appears in the "PageNoIndex" string, checkUser and checkPageIsAuth decide between staying, going
 * back, "Accettazione" or "UserAdmin". It also shows hlUserAdmin only to "SuperAdmin" users. The
 * patient name, user name, version text and client IP are exposed as public properties.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;
using CyraVo.logger;

namespace ScheMe.WebUserControls
{
    public partial class mod_top : CyraVo.UserControl
    {
        /// <summary>
        /// Returns "-" unless ML.isInSessionObject reports a "Paziente" entry.
        /// </summary>
        public string pazienteSel 
        {
            get
            {
                string answ = "-";
                if(ML.isInSessionObject("Paziente"))
                {
                    answ = ML.StringSessionObj("Paziente");
                }
                return answ;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Timer1.Interval = ML.confReadInt("intUpdatePagina_ms");
                Page.Title = Request.Url.ToString();
                // pagPrecedente moves only when it differs from the page now loading. Going from A
                // to B gives previous A and current B, and then returning to A keeps previous A.
                if (devicesAuthProxy.pagPrecedente != titolo)
                {
                    devicesAuthProxy.pagPrecedente = devicesAuthProxy.pagCorrente;
                }
                devicesAuthProxy.pagCorrente = titolo;
                // Evaluated only on the first request. userIsAdmin returns false when the right
                // check throws, which hides the link.
                hlUserAdmin.Visible = userIsAdmin;
            }

            // This is a substring test, so a page is exempt when its titolo appears anywhere in
            // the PageNoIndex string. Postbacks are re-authorized as well.
            if (ML.confReadString("PageNoIndex").IndexOf(titolo) < 0)
            {
                // checkUser runs first, and on its cookie path it calls startUpUtente before
                // isPageEnabled is consulted for this page.
                bool isUserAuth = checkUser(); // provo a vedere se autorizzato..
                bool isPageAuth = checkPageIsAuth();// x trovarmi/ritrovarmi
                if (isUserAuth)
                {
                    // sono authorizzato, resto nella pagina (+ redis x prev/index oppure)
                    if (!isPageAuth)
                    {
                        // An authorized user on a page not enabled for them goes back to the
                        // previous page if that page is enabled, and otherwise to "Accettazione".
                        if (devicesAuthProxy.stObj.isPageEnabled(devicesAuthProxy.pagPrecedente))
                        {
                            Response.Redirect(devicesAuthProxy.pagPrecedente);
                        }
                        else
                        {
                            Response.Redirect("Accettazione");
                        }
                    }
                }
                else
                {
                    // non autorizzato x questa pagina, vado a UserAdmin
                    Response.Redirect("UserAdmin");
                }
            }
        }

        /// <summary>
        /// Joins the four parts of the executing assembly's version as
        /// "v.Major.Minor.Build.Revision".
        /// </summary>
        public string fullVers
        {
            get
            {
                System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format("v.{0}.{1}.{2}.{3}", ver.Major, ver.Minor, ver.Build, ver.Revision);
            }
        }


        /// <summary>
        /// torna true se la pagina in questione è in elenco PageNoIndex || isPageEnabled...
        /// </summary>
        /// <returns></returns>
        private bool checkPageIsAuth()
        {
            bool answ = false;
            // Inside Page_Load's guarded branch this term is always false, so there the result
            // equals isPageEnabled(titolo).
            bool isPageNoIndex = (ML.confReadString("PageNoIndex").IndexOf(titolo) >= 0);
            bool isDevicePageAccessAllow = devicesAuthProxy.stObj.isPageEnabled(titolo);
                  
            answ = isPageNoIndex || isDevicePageAccessAllow;

            return answ;
        }

        /// <summary>
        /// Semplice da dirsi... vedo se = authorized... soft coded..
        /// </summary>
        /// <returns></returns>
        private bool checkUser()
        {
            // OBJECT MODEL AUTH
            bool answ = devicesAuthProxy.stObj.isAuth;
            // When isAuth is already true the cookie is not read. Otherwise a failed cookie
            // sign-in ends in ResetUser.
            if (!devicesAuthProxy.stObj.isAuth)
            {
                answ = checkAuthCookieScheMe();

                // resetto utente!
                if (!answ)
                {
                    ResetUser();
                }
            }
            return answ;
        }

        public string CognomeNome
        {
            get
            {
                string answ = "-";
                try
                {
                    answ = devicesAuthProxy.stObj.CognomeNome;
                }
                catch { }
                return answ;
            }
        }

        public string currentIP
        {
            get
            {
                string answ = "0.0.0.0";
                try { answ = Request.UserHostAddress; }
                catch { }
                return answ;
            }
        }

        public bool userIsAdmin
        {
            get
            {
                bool answ = false;
                try
                {
                    // Any exception from userHasRight yields false, so the admin link stays
                    // hidden.
                    answ = devicesAuthProxy.stObj.userHasRight("SuperAdmin");
                }
                catch { }
                return answ;
            }
        }

        private bool checkAuthCookieScheMe()
        {
            bool answ = false;
            try
            {
                System.Web.HttpCookie devCookie = Request.Cookies[devicesAuthProxy.AuthCookieName];
                if (devCookie != null && devCookie.Value != "")
                {
                    // metto anche nel db dati puntuali...
                    string currUserAgent = "";
                    // This local hides the public currentIP property inside the method. Both take
                    // Request.UserHostAddress.
                    string currentIP = "";
                    string deviceSecret = devCookie.Value;
                    CyraVo.DS_Auth.AnagDevicesRow rigaDev = null;
                    string email = "";
                    try
                    {
                        // An unknown device secret makes [0] throw. The empty catch leaves email
                        // empty, so the method returns false without touching session or database.
                        rigaDev = devicesAuthProxy.stObj.taAnagDev.getByDeviceSecret(deviceSecret)[0];
                        email = rigaDev.USER_NAME;
                    }
                    catch { }
                    if (email != "")
                    {
                        // aggiorno IP...
                        currUserAgent = Request.UserAgent;
                        currentIP = Request.UserHostAddress;
                        // The device row is written only when the IP or user agent differs from
                        // what it holds, with DateTime.Now as the update time.
                        if ((rigaDev.lastIPv4 != currentIP) || (rigaDev.Description != currUserAgent))
                        {
                            // aggiorno IP...
                            devicesAuthProxy.stObj.taAnagDev.updateIP(rigaDev.IdxDevice, DateTime.Now, currentIP, currUserAgent);
                        }


                        // setto cookie di autenticazione "Locale Applicazione"
                        ML.setSessionVal("email", email);
                        // provo startup in modo standard.. :)
                        devicesAuthProxy.stObj.startUpUtente(email);
                        // startUpUtente decides isAuth. Only when it is true is CodGruppo passed
                        // to ML.setSessionVal as "Gruppo", the value mod_fileUpload reads, and
                        // true is returned.
                        if (devicesAuthProxy.stObj.isAuth)
                        {
                            // devo impostare anche il gruppo!!!
                            ML.setSessionVal("Gruppo", devicesAuthProxy.stObj.rigaUtente.CodGruppo);
                            answ = true;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // Any other exception goes to lg.scriviLog and the method returns false, which
                // makes checkUser call ResetUser.
                lg.scriviLog(string.Format("Errore in checkAuthCookie:{0}{1}", Environment.NewLine, exc), CyraVo.tipoLog.Exception);
            }
            return answ;
        }


        private void ResetUser()
        {
            // Calls clearAllUserData, then both setCookieVal and emptyCookieVal for the auth
            // cookie name.
            devicesAuthProxy.stObj.clearAllUserData();
            ML.setCookieVal(devicesAuthProxy.AuthCookieName, "");
            ML.emptyCookieVal(devicesAuthProxy.AuthCookieName);
        }
    }
}
