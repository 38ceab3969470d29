// Stand-in for the CyraVo library (the maker's user, device, session and logging library), which
// cannot be had here. Only the members that ScheMe's code-behind and markup call, doing the real
// work: session, query string, cookies and appSettings through ASP.NET, users and devices in the
// application's SQLite database, mail through system.net/mailSettings, log lines under App_Data.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.Configuration;
using ScheMe_Data;

namespace CyraVo
{
    public enum tipoLog { info, warning, Exception }

    public class UserPage : System.Web.UI.Page
    {
        public bool isWriteEnabled
        {
            get { return devicesAuthProxy.stObj.userHasRight("Write"); }
        }
    }

    public class UserControl : System.Web.UI.UserControl
    {
        public bool isWriteEnabled
        {
            get { return devicesAuthProxy.stObj.userHasRight("Write"); }
        }

        /// <summary>nome del file della pagina corrente, senza estensione</summary>
        public string titolo
        {
            get { return Path.GetFileNameWithoutExtension(Page.AppRelativeVirtualPath); }
        }
    }

    public static class CyravoStrings
    {
        private static readonly Random rnd = new Random();

        public static string pseudoRandomString(int length)
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            StringBuilder sb = new StringBuilder();
            lock (rnd)
            {
                for (int i = 0; i < length; i++) sb.Append(chars[rnd.Next(chars.Length)]);
            }
            return sb.ToString();
        }
    }

    public static class dnsUtils
    {
        public static string ReverseLookup(string ip)
        {
            try { return Dns.GetHostEntry(ip).HostName; }
            catch { return ip; }
        }
    }

    public static class devicesAuthProxy
    {
        public const string AuthCookieName = "ScheMeDevice";

        public static user_std stObj
        {
            get { return user_std.UtSn; }
        }

        public static string pagPrecedente
        {
            get { return memLayer.ML.StringSessionObj("pagPrecedente"); }
            set { memLayer.ML.setSessionVal("pagPrecedente", value); }
        }

        public static string pagCorrente
        {
            get { return memLayer.ML.StringSessionObj("pagCorrente"); }
            set { memLayer.ML.setSessionVal("pagCorrente", value); }
        }

        /// <summary>chiave in chiaro da quella codificata nel link jumper (Base64)</summary>
        public static string decodeKey(string encoded)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(encoded)); }
            catch { return ""; }
        }

        internal static string encodeKey(string key)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(key));
        }
    }

    /// <summary>
    /// utente della sessione, riconosciuto dal device iscritto
    /// </summary>
    public class user_std
    {
        public static user_std UtSn
        {
            get
            {
                user_std ut = HttpContext.Current.Session["UtSn"] as user_std;
                if (ut == null)
                {
                    ut = new user_std();
                    HttpContext.Current.Session["UtSn"] = ut;
                }
                return ut;
            }
        }

        public bool isAuth { get; private set; }
        public string CognomeNome { get; private set; } = "-";
        public DS_Auth.UtentiRow rigaUtente { get; private set; }
        public DS_AuthTableAdapters.AnagDevicesTableAdapter taAnagDev = new DS_AuthTableAdapters.AnagDevicesTableAdapter();
        public DS_AuthTableAdapters.UtentiTableAdapter taUtenti = new DS_AuthTableAdapters.UtentiTableAdapter();

        public void startUpUtente(string email)
        {
            DS_Auth.UtentiDataTable tab = taUtenti.getByEmail(email);
            if (tab.Rows.Count > 0 && tab[0].Attivo)
            {
                rigaUtente = tab[0];
                CognomeNome = string.Format("{0} {1}", rigaUtente.Cognome, rigaUtente.Nome);
                isAuth = true;
                memLayer.ML.setSessionVal("USER_NAME", email);
            }
        }

        public void clearAllUserData()
        {
            isAuth = false;
            rigaUtente = null;
            CognomeNome = "-";
            memLayer.ML.emptySessionVal("USER_NAME");
        }

        public bool userHasRight(string diritto)
        {
            return isAuth && Db.Fill("SELECT 1 FROM Diritti WHERE CodGruppo=@p0 AND Diritto=@p1", rigaUtente.CodGruppo, diritto).Rows.Count > 0;
        }

        public bool isPageEnabled(string pagina)
        {
            return userHasRight(pagina);
        }

        public bool checkUserEmail(string email)
        {
            return taUtenti.getByEmail(email).Rows.Count > 0;
        }

        public bool checkUserEmailAK(string email, string authKey)
        {
            DS_Auth.UtentiDataTable tab = taUtenti.getByEmail(email);
            return tab.Rows.Count > 0 && tab[0].authKey == authKey;
        }

        /// <summary>
        /// iscrive il device se utente attivo, chiave giusta e iscrizioni residue: salva un nuovo segreto nel cookie
        /// </summary>
        public bool enrollDevice(string authKey, string ipAddress, string reverseIP, string userAgent, string email)
        {
            if (!checkUserEmailAK(email, authKey)) return false;
            DS_Auth.UtentiRow riga = taUtenti.getByEmail(email)[0];
            if (!riga.Attivo || riga.numAuth <= 0) return false;
            string secret = CyravoStrings.pseudoRandomString(40);
            Db.Exec("INSERT INTO AnagDevices (USER_NAME,DeviceSecret,lastIPv4,Description,lastAccess) VALUES (@p0,@p1,@p2,@p3,@p4)", email, secret, ipAddress, userAgent, DateTime.Now);
            taUtenti.UpdateNumAuth(-1, email);
            HttpCookie cookie = new HttpCookie(devicesAuthProxy.AuthCookieName, secret);
            cookie.Expires = DateTime.Now.AddYears(5);
            HttpContext.Current.Response.Cookies.Add(cookie);
            return true;
        }

        public void reqResetAuthKey(string email, string adminEmail)
        {
            Db.Exec("UPDATE Utenti SET ReqReset=1 WHERE USER_NAME=@p0", email);
            mail.invia(adminEmail, "ScheMe: richiesta nuova auth key", string.Format("L'utente {0} chiede una nuova auth key.", email));
        }

        public void sendEmailAuthKey(string email, string authKey, string oggetto)
        {
            Uri url = new Uri(HttpContext.Current.Request.Url, VirtualPathUtility.ToAbsolute("~/jumper"));
            string link = string.Format("{0}?UserAuthkey={1}&USER_NAME={2}", url, HttpUtility.UrlEncode(devicesAuthProxy.encodeKey(authKey)), HttpUtility.UrlEncode(email));
            mail.invia(email, oggetto, "Per abilitare questo dispositivo apri il link: " + link);
        }
    }

    internal static class mail
    {
        /// <summary>
        /// invio secondo system.net/mailSettings/smtp; per SpecifiedPickupDirectory scrive un .eml nella cartella indicata
        /// </summary>
        public static void invia(string a, string oggetto, string testo)
        {
            SmtpSection conf = (SmtpSection)WebConfigurationManager.GetSection("system.net/mailSettings/smtp");
            MailMessage msg = new MailMessage(conf.From, a, oggetto, testo);
            if (conf.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
            {
                string dir = conf.SpecifiedPickupDirectory.PickupDirectoryLocation;
                if (!Path.IsPathRooted(dir)) dir = HttpContext.Current.Server.MapPath(dir);
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, Guid.NewGuid() + ".eml"), string.Format("From: {0}\r\nTo: {1}\r\nSubject: {2}\r\nDate: {3:R}\r\n\r\n{4}\r\n", conf.From, a, oggetto, DateTime.UtcNow, testo));
            }
            else
            {
                new SmtpClient(conf.Network.Host, conf.Network.Port).Send(msg);
            }
        }
    }
}

namespace CyraVo.memLayer
{
    public static class ML
    {
        private static HttpContext ctx { get { return HttpContext.Current; } }

        public static void setSessionVal(string key, object value) { ctx.Session[key] = value; }
        public static void emptySessionVal(string key) { ctx.Session.Remove(key); }
        public static bool isInSessionObject(string key) { return ctx.Session[key] != null; }
        public static int IntSessionObj(string key) { return Convert.ToInt32(ctx.Session[key]); }
        public static string StringSessionObj(string key) { return Convert.ToString(ctx.Session[key]); }

        public static int QSI(string key) { return Convert.ToInt32(ctx.Request.QueryString[key]); }
        public static string QSS(string key) { return ctx.Request.QueryString[key] ?? ""; }

        public static string confReadString(string key) { return ConfigurationManager.AppSettings[key] ?? ""; }
        public static int confReadInt(string key) { return Convert.ToInt32(confReadString(key)); }
        public static bool confReadBool(string key) { bool answ; return bool.TryParse(confReadString(key), out answ) && answ; }
        public static string cdv(string key) { return confReadString(key); }
        public static string CRS(string key) { return confReadString(key); }

        public static void setCookieVal(string name, string value) { ctx.Response.Cookies[name].Value = value; }
        public static void emptyCookieVal(string name) { ctx.Response.Cookies[name].Expires = DateTime.Now.AddDays(-1); }
    }
}

namespace CyraVo.logger
{
    public static class lg
    {
        public static void scriviLog(string testo)
        {
            scriviLog(testo, tipoLog.info);
        }

        public static void scriviLog(string testo, tipoLog tipo)
        {
            string file = HttpContext.Current.Server.MapPath("~/App_Data/ScheMe.log");
            lock (typeof(lg))
            {
                File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, tipo, testo, Environment.NewLine));
            }
        }
    }
}
