/*
 * Checks that Default, with or without .aspx, answers 302 with /Accettazione; redirects are not
 * followed, so the Location header itself is compared.
 */
using System.Net;

namespace ScheMe.Tests;

[Collection("site")]
public class BuildTests(Site site)
{
    [Theory]
    [InlineData("Default")]
    [InlineData("Default.aspx")]
    public void DefaultRedirectsToAccettazione(string path)
    {
        using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var response = http.GetAsync(site.Url(path)).Result;
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/Accettazione", response.Headers.Location.OriginalString);
    }
}
