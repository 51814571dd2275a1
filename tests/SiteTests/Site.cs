/*
 * Provides the shared fixture and HTTP client for the site tests. xUnit builds one Site for the
 * "site" collection, so every class in it runs against the same server and database. Browser
 * records where redirects ended.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using Xunit;

// Starts the site with ./start on a fresh database and port 8090 for the tests, and stops all it started after them.
public class Site : IDisposable
{
    /// <summary>
    /// Climbs five levels out of the test build output to the repository root, which holds start
    /// and src.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
    static readonly string Database = Path.Combine(Root, "src/MvcApplication1/App_Data/Database1.sqlite");
    readonly Process process;

    public Site()
    {
        File.Delete(Database);
        var start = new ProcessStartInfo("bash", "start") { WorkingDirectory = Root };
        start.Environment["PORT"] = "8090";
        process = Process.Start(start);
        // Polls once a second until the home page answers. The filter swallows failures while i is
        // below 180, after which the exception propagates and the fixture fails.
        for (var i = 0; ; i++)
        {
            try { new Browser().Get("/"); return; }
            catch when (i < 180) { Thread.Sleep(1000); }
        }
    }

    public static string Sql(string query)
    {
        // The query goes as its own argument, so no shell quoting is involved. sqlite3 joins a
        // row's fields with |, which is the form tests compare against.
        var sqlite = Process.Start(new ProcessStartInfo("sqlite3", new[] { Database, query }) { RedirectStandardOutput = true });
        var output = sqlite.StandardOutput.ReadToEnd().Trim();
        sqlite.WaitForExit();
        return output;
    }

    public void Dispose()
    {
        // Kill(true) ends the whole process tree, because bash start runs the server as a child.
        process.Kill(true);
        process.WaitForExit();
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A user's browser: keeps its cookies (so the site's Session) and follows redirects.
public class Browser
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8090") };

    public string Path { get; private set; }

    public string Get(string url) => Read(http.GetAsync(url).Result);

    public string Post(string url, string form) =>
        Read(http.PostAsync(url, new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).Result);

    string Read(HttpResponseMessage response)
    {
        Path = response.RequestMessage.RequestUri.AbsolutePath;
        return response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
    }
}
