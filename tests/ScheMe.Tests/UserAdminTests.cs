/*
 * Integration tests of user and device administration, run against a shared site in the "site"
 * collection. Each test inserts its own user through raw SQL, with a random email and auth key so
 * tests do not collide. It then drives pages with Browser: jumper links, the enrol-by-key form,
 * new-key requests and the admin grid commands. Results are checked by querying Utenti and
 * AnagDevices, and by reading the mail files written under AppData.
 */
using System.Net;
using System.Text;

namespace ScheMe.Tests;

[Collection("site")]
public class UserAdminTests(Site site)
{
    const string Form = "ctl00$MainContent$mod_enrollByAuthKey1$", Req = "ctl00$MainContent$mod_enrollByEmail1$";

    /// <summary>
    /// Values are inserted by position: email, surname, first name, role, auth key, then the
    /// numAuth, Attivo and ReqReset counters. The random suffixes keep each email unique, so Row
    /// and the SQL lookups match only this test's user.
    /// </summary>
    string NewUser(out string key, int numAuth = 1, int attivo = 1, int reqReset = 0)
    {
        string email = "u" + Guid.NewGuid().ToString("N")[..10] + "@ua.local";
        key = "K" + Guid.NewGuid().ToString("N")[..12];
        site.Sql($"INSERT INTO Utenti VALUES ('{email}', 'Bianchi', 'Anna', 'ADMIN', '{key}', {numAuth}, {attivo}, {reqReset})");
        return email;
    }

    /// <summary>
    /// The count comes back as text, so callers compare it with strings such as "1".
    /// </summary>
    string Devices(string email) => site.Sql($"SELECT count(*) FROM AnagDevices WHERE USER_NAME = '{email}'");

    /// <summary>
    /// By default the key's UTF-8 bytes are Base64-encoded and then URL-encoded; with encode false
    /// the raw key is sent, and the first test shows that both forms sign in.
    /// </summary>
    static string Jumper(string key, string email, bool encode = true) =>
        $"jumper?UserAuthkey={WebUtility.UrlEncode(encode ? Convert.ToBase64String(Encoding.UTF8.GetBytes(key)) : key)}&USER_NAME={WebUtility.UrlEncode(email)}";

    static void AssertSignedIn(Browser b)
    {
        Assert.EndsWith("/Accettazione", b.Url.AbsolutePath);
        Assert.Contains("Bianchi Anna", b["CognomeNome"].TextContent);
    }

    /// <summary>
    /// The page is loaded first so that Post can submit its enrol form with email, key and the
    /// Abilita button.
    /// </summary>
    Browser EnrolForm(string email, string key) => new Browser(site).Get("UserAdmin?addDeviceByKey=ENROLL_KEY_PLACEHOLDER")
        .Post((Form + "txtEmailAK", email), (Form + "txtAuthKey", key), (Form + "btnEnrollByAK", "Abilita"));

    [Fact]
    public void JumperLinkEnrolsDeviceOnlyForValidKeyActiveUserAndEnrolmentsLeft()
    {
        // numAuth 2 allows exactly two enrolments: the Base64 link and then the raw-key link.
        string email = NewUser(out string key, numAuth: 2);
        var b = new Browser(site).Get(Jumper(key, email));
        AssertSignedIn(b);
        Assert.NotNull(b.Cookies.GetCookies(new Uri(site.Url("")))["ScheMeDevice"]);
        Assert.Equal("1", Devices(email));
        AssertSignedIn(new Browser(site).Get(Jumper(key, email, encode: false)));
        // Both statements' results come back separated by newlines. "2|0" shows that each
        // enrolment added a device and lowered numAuth by one, from 2 to 0.
        Assert.Equal("2|0", site.Sql($"SELECT count(*) FROM AnagDevices WHERE USER_NAME = '{email}'; SELECT numAuth FROM Utenti WHERE USER_NAME = '{email}'").Replace("\n", "|"));

        string inactive = NewUser(out string k2, attivo: 0), spent = NewUser(out string k3, numAuth: 0), other = NewUser(out _);
        // The first user now has no enrolments left, so all four links fall back to /UserAdmin and
        // no device counts change.
        foreach (var (e, k) in new[] { (email, key), (inactive, k2), (spent, k3), (other, "wrong") })
        {
            Assert.EndsWith("/UserAdmin", new Browser(site).Get(Jumper(k, e)).Url.AbsolutePath);
            Assert.Equal(e == email ? "2" : "0", Devices(e));
        }
    }

    [Fact]
    public void EnrolByKeyFormSignsTheBrowserIn()
    {
        string email = NewUser(out string key);
        // Without the addDeviceByKey query, the plain UserAdmin page has no enrol form.
        Assert.Null(new Browser(site).Get("UserAdmin")["txtEmailAK"]);
        AssertSignedIn(EnrolForm(email, key));
        Assert.Equal("1", Devices(email));
    }

    [Fact]
    public void FormsShowTheirErrors()
    {
        string email = NewUser(out string key);
        Assert.Contains("inserire email valida", EnrolForm("", key)["lblOutRegAuthKey"].TextContent);
        Assert.Contains("inserire email valida", EnrolForm("nomail", key)["lblOutRegAuthKey"].TextContent);
        Assert.Contains("email non trovata", EnrolForm("x" + email, key)["lblOutRegAuthKey"].TextContent);
        Assert.Contains("auth key NON valida", EnrolForm(email, "wrong")["lblOutRegAuthKey"].TextContent);
        // None of the four rejected posts created a device.
        Assert.Equal("0", Devices(email));
        var b = new Browser(site).Get("UserAdmin");
        Assert.Contains("email non trovata", b.Post((Req + "txtEmailReq", "x" + email), (Req + "btnReqNewKey", "Invia"))["lblOutUnauth"].TextContent);
        Assert.Contains("inserire email valida", b.Post((Req + "txtEmailReq", "nomail"), (Req + "btnReqNewKey", "Invia"))["lblOutUnauth"].TextContent);
    }

    [Fact]
    public void AskingNewKeyMarksRequestAndMailsAdmin()
    {
        string email = NewUser(out _);
        var b = new Browser(site).Get("UserAdmin").Post((Req + "txtEmailReq", email), (Req + "btnReqNewKey", "Invia"));
        Assert.Contains("Richiesta inoltrata", b["lblOutUnauth"].TextContent);
        Assert.Equal("1", site.Sql($"SELECT ReqReset FROM Utenti WHERE USER_NAME = '{email}'"));
        // Some mail file must mention the user and be addressed to the admin.
        Assert.Contains(Directory.GetFiles(site.AppData("mail")).Select(File.ReadAllText), m => m.Contains(email) && m.Contains("To: admin@scheme.local"));
    }

    /// <summary>
    /// Finds the grid row for the email and clicks the element whose id contains the command
    /// fragment.
    /// </summary>
    static Browser Cmd(Browser b, string email, string id) => b.Click(Row(b, email).QuerySelector($"[id*='{id}']"));

    static AngleSharp.Dom.IElement Row(Browser b, string email) => b.Page.QuerySelectorAll("tr").First(r => r.TextContent.Contains(email));

    /// <summary>
    /// The columns come back joined by "|", e.g. "4|1|1|K…".
    /// </summary>
    string State(string email) => site.Sql($"SELECT numAuth, Attivo, ReqReset, authKey FROM Utenti WHERE USER_NAME = '{email}'");

    [Fact]
    public void AdminManagesUsersInTheGrid()
    {
        // With these sign-in arguments the UserAdmin page shows no grid.
        Assert.Null(site.SignIn("UAUSER", "Accettazione").Get("Accettazione").Get("UserAdmin")["grView"]);
        string email = NewUser(out string key, numAuth: 3, reqReset: 1);
        // This device lets the reset step at the end prove that devices are removed.
        site.Sql($"INSERT INTO AnagDevices (USER_NAME, DeviceSecret) VALUES ('{email}', '{Guid.NewGuid()}')");
        var b = site.SignIn().Get("Accettazione").Get("UserAdmin");
        Assert.Null(b["divUnauth"]);
        Assert.Matches(@"Bianchi Anna\s*Sì\s*Sì\s*3", Row(b, email).TextContent);
        // Plus, plus, minus: 3 + 1 + 1 − 1 = 4.
        Cmd(Cmd(Cmd(b, email, "lbtnPiu"), email, "lbtnPiu"), email, "lbtnMeno");
        Assert.Equal($"4|1|1|{key}", State(email));
        Assert.Equal("Disattiva", Row(b, email).QuerySelector("[id*=lbtnAttivo]").TextContent);
        // Deactivating sets Attivo to 0 and replaces the auth key, as the next two asserts check.
        Cmd(b, email, "lbtnAttivo");
        Assert.StartsWith("4|0|1|", State(email));
        Assert.NotEqual(key, State(email).Split('|')[3]);
        Assert.Equal("Attiva", Row(b, email).QuerySelector("[id*=lbtnAttivo]").TextContent);
        Cmd(b, email, "lbtnAttivo");
        Assert.StartsWith("4|1|1|", State(email));
        Cmd(b, email, "lbtnNoReset");
        Assert.StartsWith("4|1|0|", State(email));
        // The request flag was just cleared, so it is set again to give lbtnReset a pending
        // request.
        site.Sql($"UPDATE Utenti SET ReqReset = 1 WHERE USER_NAME = '{email}'");
        string before = State(email);
        Cmd(b, email, "lbtnReset");
        Assert.StartsWith("4|1|0|", State(email));
        Assert.NotEqual(before.Split('|')[3], State(email).Split('|')[3]);
        // The reset also deleted the device inserted earlier.
        Assert.Equal("0", Devices(email));
    }

    [Fact]
    public void MailedLinkEnrolsABrowser()
    {
        string email = NewUser(out _);
        Cmd(site.SignIn().Get("Accettazione").Get("UserAdmin"), email, "lbtnMail");
        // Single requires exactly one mail addressed to this user.
        string mail = Directory.GetFiles(site.AppData("mail")).Select(File.ReadAllText).Single(m => m.Contains("To: " + email));
        string link = System.Text.RegularExpressions.Regex.Match(mail, @"http\S*jumper\S*").Value;
        // The site's base URL is stripped, leaving the relative path that Get expects.
        AssertSignedIn(new Browser(site).Get(link.Replace(site.Url(""), "")));
        Assert.Equal("1", Devices(email));
    }
}
