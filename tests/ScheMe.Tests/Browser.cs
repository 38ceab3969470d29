using System.Net;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

namespace ScheMe.Tests;

/// <summary>
/// Posts back like a browser: keeps the cookies and sends the form's fields (hidden fields such as
/// __VIEWSTATE and __EVENTVALIDATION, text boxes, checked boxes, selected options) with a button's
/// name or __EVENTTARGET/__EVENTARGUMENT; with __ASYNCPOST, as an asynchronous postback (the page is then the delta's markup).
/// </summary>
public sealed class Browser
{
    public readonly CookieContainer Cookies = new();
    private readonly HttpClient http;
    private readonly Site site;

    public Browser(Site site)
    {
        this.site = site;
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
    }

    /// <summary>The last page: its address (after redirects), status and document.</summary>
    public Uri Url { get; private set; }
    public HttpResponseMessage Response { get; private set; }
    public IHtmlDocument Page { get; private set; }
    public string Html => Page.DocumentElement.OuterHtml;

    public IElement this[string idEnd] => Page.QuerySelector($"[id$='{idEnd}']");

    public Browser Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, site.Url(path)));

    /// <summary>Posts the page's form with these fields changed, e.g. a button's name, an __EVENTTARGET or a text box.</summary>
    public Browser Post(params (string Name, string Value)[] changes) => Post(null, changes);

    public Browser Post(HttpContent file, params (string Name, string Value)[] changes)
    {
        var form = Page.Forms[0];
        var fields = new List<(string Name, string Value)>();
        foreach (var e in form.Elements)
        {
            string name = e.GetAttribute("name");
            if (name == null || e.HasAttribute("disabled")) continue;
            if (e is IHtmlInputElement input && input.Type is "submit" or "file" or "image" or "button") continue;
            if (e is IHtmlInputElement box && box.Type is "checkbox" or "radio" && !box.IsChecked) continue;
            if (e is IHtmlSelectElement select)
            {
                var option = select.SelectedOptions.FirstOrDefault() ?? select.Options.FirstOrDefault();
                if (option != null) fields.Add((name, option.Value));
            }
            else fields.Add((name, e is IHtmlTextAreaElement area ? area.Value : e.GetAttribute("value") ?? ""));
        }
        foreach (var change in changes)
        {
            fields.RemoveAll(f => f.Name == change.Name);
            fields.Add(change);
        }
        HttpContent content;
        if (file == null) content = new FormUrlEncodedContent(fields.Select(f => KeyValuePair.Create(f.Name, f.Value)));
        else
        {
            var multipart = new MultipartFormDataContent();
            foreach (var f in fields) multipart.Add(new StringContent(f.Value), f.Name);
            multipart.Add(file);
            content = multipart;
        }
        var request = new HttpRequestMessage(HttpMethod.Post, new Uri(Url, form.GetAttribute("action"))) { Content = content };
        if (changes.Any(c => c.Name == "__ASYNCPOST")) request.Headers.Add("X-MicrosoftAjax", "Delta=true");
        return Send(request);
    }

    /// <summary>Clicks a link button or a grid command: __doPostBack(target, argument) of the element's href.</summary>
    public Browser Click(IElement link)
    {
        var m = System.Text.RegularExpressions.Regex.Match(WebUtility.HtmlDecode(link.GetAttribute("href")), @"__doPostBack\('([^']*)','([^']*)'\)");
        return Post(("__EVENTTARGET", m.Groups[1].Value), ("__EVENTARGUMENT", m.Groups[2].Value));
    }

    /// <summary>Chooses a new patient (height 1.8, weight 75.5) on Accettazione as a user does; returns its IdxPaziente.</summary>
    public int ChoosePatient()
    {
        string surname = "P" + Guid.NewGuid().ToString("N")[..10];
        site.Sql($"INSERT INTO AnagPazienti (Cognome, Nome, DataNasc, Altezza, Peso) VALUES ('{surname}', 'Test', '1980-01-02 00:00:00', 1.8, 75.5)");
        Get("Accettazione").Post(("ctl00$MainContent$txtSearch", surname)).Click(this["lbtnSel_0"]);
        return int.Parse(site.Sql($"SELECT IdxPaziente FROM AnagPazienti WHERE Cognome = '{surname}'"));
    }

    private Browser Send(HttpRequestMessage request)
    {
        Response = http.SendAsync(request).Result;
        Url = request.RequestUri;
        for (int i = 0; i < 10 && Response.Headers.Location != null; i++)
        {
            Url = new Uri(Url, Response.Headers.Location);
            Response = http.GetAsync(Url).Result;
        }
        Page = new HtmlParser().ParseDocument(Response.Content.ReadAsStringAsync().Result);
        return this;
    }
}
