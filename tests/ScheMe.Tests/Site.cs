/*
 * An xUnit collection fixture: one Site serves every test class in the "site" collection, so those
 * classes share one server and database and do not run in parallel with each other. The
 * constructor copies the site, picks a port, starts start.sh and polls until the site responds.
 * Sql and SignIn write straight into the copy's database, and Dispose stops the server and deletes
 * the copy.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace ScheMe.Tests;

/// <summary>
/// The built site copied to a temporary folder, with a fresh database from ScheMe.sql, served by
/// start.sh on a free 127.0.0.1 port for the whole test run.
/// </summary>
public sealed class Site : IDisposable
{
    /// <summary>
    /// Resolved once from this source file's path at build time.
    /// </summary>
    public static readonly string Repo = FindRepo();
    /// <summary>
    /// A folder with a unique name, so concurrent runs do not collide.
    /// </summary>
    public readonly string Root = Path.Combine(Path.GetTempPath(), "scheme-site-" + Guid.NewGuid().ToString("N"));
    public readonly int Port;
    private readonly Process server;

    public Site()
    {
        Copy(Path.Combine(Repo, "src"), Root);
        // Binding to port 0 lets the system choose a free port; the listener is released so the
        // server can take that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        server = Process.Start(new ProcessStartInfo("bash", [Path.Combine(Repo, "start.sh"), Root, Port.ToString()]) { RedirectStandardOutput = true });
        using var http = new HttpClient();
        // Polls for up to 120 × 500 ms = 60 s. Any status other than 502 counts as started;
        // connection failures surface as AggregateException from .Result and are retried.
        for (int i = 0; i < 120; i++)
        {
            try { if (http.GetAsync(Url("Default.aspx")).Result.StatusCode != HttpStatusCode.BadGateway) return; }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new InvalidOperationException("the site did not start");
    }

    public string Url(string path) => $"http://127.0.0.1:{Port}/{path}";

    public string AppData(string name) => Path.Combine(Root, "App_Data", name);

    /// <summary>Runs SQL on the site's database with the sqlite3 shell and returns what it prints.</summary>
    public string Sql(string sql)
    {
        // The database path and the SQL go as two separate arguments. Errors are printed to stderr
        // and returned in the text instead of being thrown.
        var p = Process.Start(new ProcessStartInfo("sqlite3", [AppData("ScheMe.db"), sql]) { RedirectStandardOutput = true, RedirectStandardError = true });
        string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
        p.WaitForExit();
        // Trim drops the final newline; several rows come back joined by '\n', with columns
        // separated by '|'.
        return output.Trim();
    }

    /// <summary>A browser with an enrolled device of a new user of the given group, whose rights are set first when given.</summary>
    public Browser SignIn(string group = "ADMIN", params string[] rights)
    {
        // A fresh e-mail and device secret per call, so users and devices from different tests
        // never clash.
        string email = Guid.NewGuid().ToString("N")[..10] + "@test.local", secret = Guid.NewGuid().ToString("N");
        foreach (string right in rights)
            Sql($"INSERT OR IGNORE INTO Diritti VALUES ('{group}', '{right}')");
        // Values are positional; the surname and name "Rossi Mario" are what LayoutTests expects
        // in the header.
        Sql($"INSERT INTO Utenti VALUES ('{email}', 'Rossi', 'Mario', '{group}', 'key-{secret}', 1, 1, 0);"
            + $"INSERT INTO AnagDevices (USER_NAME, DeviceSecret) VALUES ('{email}', '{secret}')");
        var browser = new Browser(this);
        // The guard finds the device through this cookie's secret.
        browser.Cookies.Add(new Cookie("ScheMeDevice", secret, "/", "127.0.0.1"));
        return browser;
    }

    public void Dispose()
    {
        // SIGTERM first, then up to 10 s before the whole process tree is killed.
        Process.Start("kill", ["-TERM", server.Id.ToString()]).WaitForExit();
        if (!server.WaitForExit(10000)) server.Kill(true);
        Directory.Delete(Root, true);
    }

    /// <summary>
    /// CallerFilePath gives this file's path; two levels above tests/ScheMe.Tests is the repository
    /// root.
    /// </summary>
    private static string FindRepo([CallerFilePath] string source = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));

    /// <summary>
    /// Skips .db and .log files and the obj and mail folders, so nothing of an earlier run's data
    /// reaches the copy.
    /// </summary>
    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            if (!file.EndsWith(".db") && !file.EndsWith(".log")) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from))
            if (Path.GetFileName(dir) is not ("obj" or "mail")) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}

/// <summary>
/// Ties the name "site" used in [Collection("site")] to the Site fixture.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }
