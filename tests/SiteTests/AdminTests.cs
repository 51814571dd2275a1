/*
 * Drives the admin pages over HTTP against the running site. Each test seeds rows straight into
 * the database, logs an admin in with a fresh cookie session, and then checks the final path after
 * redirects, the links rendered and the rows left behind. Each test uses its own admin Id, so
 * tests that share the one database don't collide.
 */
using Xunit;

[Collection("site")]
public class AdminTests
{
    /// <summary>
    /// Inserts the admin row directly with password pw, then posts the login form, so the returned
    /// browser carries the logged-in session.
    /// </summary>
    static Browser LogIn(string id)
    {
        Site.Sql($"insert into admin (Id, password) values ('{id}', 'pw')");
        var browser = new Browser();
        browser.Post("/Admin/login", $"Id={id}&password=pw");
        return browser;
    }

    [Fact]
    public void AdminLogsInToTheMenuAndAWrongPasswordFails()
    {
        var browser = LogIn("root");
        Assert.Equal("/Admin/hview", browser.Path);
        Assert.Contains("href=\"/Admin/viewStudent\"", browser.Get("/Admin/hview"));
        Assert.Contains("Wrong", new Browser().Post("/Admin/login", "Id=root&password=bad"));
    }

    [Fact]
    public void AdminChangesTheIdAndPasswordAndLogsInWithTheNewOnes()
    {
        var browser = LogIn("boss");
        Assert.Contains("value=\"boss\"", browser.Get("/Admin/update"));
        browser.Post("/Admin/edtt", "Id=boss2&password=new");
        browser.Post("/Admin/edtt", "Id=boss3&password=new");
        // The edits chain: boss becomes boss2, then boss2 becomes boss3. The assertion therefore
        // expects one matching row, which sqlite3 prints as Id|password.
        Assert.Equal("boss3|new", Site.Sql("select * from admin where Id like 'boss%'"));
        browser.Post("/Admin/login", "Id=boss3&password=new");
        Assert.Equal("/Admin/hview", browser.Path);
    }

    [Fact]
    public void AdminSendsToATeacherFromTheList()
    {
        Site.Sql("insert into teacher1 (name, age_, user, password) values ('Ned', 30, 'ned', 'x')");
        var browser = LogIn("chief");
        Assert.Contains("href=\"/Admin/send/ned\"", browser.Get("/Admin/viewTeacher"));
        browser.Get("/Admin/send/ned");
        Assert.Equal("/Admin/viewTeacher", browser.Path);
        Assert.Equal("1", Site.Sql("select send from teacher1 where user = 'ned'"));
    }

    [Fact]
    public void AdminListsTheStudents()
    {
        Site.Sql("insert into student (name, age, user) values ('Olga', 11, 'olga')");
        Assert.Contains("Olga", LogIn("head").Get("/Admin/viewStudent"));
    }
}
