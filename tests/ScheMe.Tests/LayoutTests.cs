/*
 * Tests for the master page. They cover the guard that signs a device in or redirects it, page
 * rights, the footer menu with and without a chosen patient and its stylesheet, and the header
 * shown on the Prova page.
 */
using System.Net;

namespace ScheMe.Tests;

[Collection("site")]
public class LayoutTests(Site site)
{
    /// <summary>
    /// A new group name for each call, so the rights SignIn sets for it are the only ones that
    /// group has.
    /// </summary>
    static string G() => "G" + Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void GuardSignsInByDeviceOrRedirects()
    {
        // A browser without a device cookie is sent to /UserAdmin from any page.
        foreach (string page in new[] { "Accettazione", "Prova" })
            Assert.Equal("/UserAdmin", new Browser(site).Get(page).Url.AbsolutePath);

        var b = site.SignIn();
        // The device secret is the value of the cookie set by SignIn.
        string secret = b.Cookies.GetCookies(new Uri(site.Url("")))["ScheMeDevice"].Value;
        site.Sql($"UPDATE AnagDevices SET lastIPv4 = '0.0.0.0', Description = 'old' WHERE DeviceSecret = '{secret}'");
        b.Get("Prova");
        Assert.Equal("/Prova", b.Url.AbsolutePath);
        Assert.Equal("Rossi Mario", b["CognomeNome"].TextContent);
        Assert.Equal("127.0.0.1|", site.Sql($"SELECT lastIPv4 || '|' || ifnull(Description, '') FROM AnagDevices WHERE DeviceSecret = '{secret}'"));

        // A group whose only right is Accettazione is sent there when it asks for Prova; a group
        // with only Prova stays on /Prova when it asks for Accettazione.
        Assert.Equal("/Accettazione", site.SignIn(G(), "Accettazione").Get("Prova").Url.AbsolutePath);
        Assert.Equal("/Prova", site.SignIn(G(), "Prova").Get("Prova").Get("Accettazione").Url.AbsolutePath);
    }

    [Fact]
    public void FooterMenusDisabledWithoutPatient()
    {
        var b = site.SignIn();
        foreach (string page in new[] { "Accettazione", "Prova" })
        {
            var links = b.Get(page)["divFooterMenu"].QuerySelectorAll("a");
            Assert.Equal(["Accettazione", "Visite", "Valutazioni", "Attivita"], links.Select(a => a.TextContent));
            // Only the Accettazione item is usable while no patient is chosen.
            Assert.All(links, a => Assert.Equal(a.TextContent != "Accettazione", a.ClassName.Contains("disabled")));
            // the master's stylesheet makes those items grey and not clickable
            var sheets = b.Page.QuerySelectorAll("link[rel=stylesheet]").Select(l => l.GetAttribute("href")).ToList();
            Assert.Equal(["/Content/Site.css"], sheets);
            // The leading '/' is cut off because site.Url adds one.
            Assert.Equal(HttpStatusCode.OK, b.Get(sheets[0][1..]).Response.StatusCode);
            Assert.Contains(".disabled, .ui-state-disabled { opacity: .4; pointer-events: none;", b.Response.Content.ReadAsStringAsync().Result);
        }
        b.ChoosePatient();
        Assert.DoesNotContain("disabled", b["divFooterMenu"].InnerHtml);
        // After ChoosePatient the browser is on Accettazione, so its menu item is marked
        // btn-selected.
        Assert.Contains("btn-selected", b["divFooterMenu"].QuerySelector("a").ClassName);
        Assert.DoesNotContain("disabled", b.Get("Prova")["divFooterMenu"].InnerHtml);
        Assert.EndsWith("(02/01/1980)", b["pazienteSel"].TextContent);
    }

    [Fact]
    public void ProvaShowsHeaderContentFooter()
    {
        // the master decides on the footer before the header signs in, so it shows from the second request
        var b = site.SignIn().Get("Prova").Get("Prova");
        // "-" stands in the header while no patient is chosen.
        Assert.Equal("-", b["pazienteSel"].TextContent);
        Assert.Equal("Rossi Mario", b["CognomeNome"].TextContent);
        Assert.StartsWith("v.", b["lblVers"].TextContent);
        Assert.Contains("Pagina di prova", b.Html);
        Assert.NotNull(b["divFooterMenu"]);
    }
}
