/*
 * Exercises the teacher pages end to end: registration, login, profile edit, deletion, and the
 * mail check that depends on an admin having set send. Each test registers its own user name in
 * the shared database.
 */
using Xunit;

[Collection("site")]
public class TeacherTests
{
    static Browser Register(string user)
    {
        var browser = new Browser();
        // The form field is conatct_num, the same name as the teacher1 column the edit test reads
        // back.
        browser.Post("/Teacher/save", $"name=N{user}&age_=40&last_degree=PhD&subjects=Math&locations=Town&dues_in_range=100&conatct_num=1&user={user}&password=pw");
        return browser;
    }

    static Browser LogIn(string user)
    {
        var browser = Register(user);
        browser.Post("/Teacher/login", $"user={user}&password=pw");
        return browser;
    }

    [Fact]
    public void TeacherRegistersAndATakenNameIsRefused()
    {
        var browser = Register("ivan");
        // Registration redirects to Home's homeviev action. Doc_Reg_Form is expected to post to
        // this same save action.
        Assert.Equal("/Home/homeviev", browser.Path);
        Assert.Equal("Nivan|40|PhD|Town", Site.Sql("select name, age_, last_degree, locations from teacher1 where user = 'ivan'"));
        Assert.Contains("action=\"/Teacher/save\"", browser.Get("/Teacher/Doc_Reg_Form"));
        Assert.Contains("taken", browser.Post("/Teacher/save", "name=Other&age_=1&user=ivan&password=x"));
        Assert.Equal("/Teacher/error", browser.Path);
        Assert.Equal("1", Site.Sql("select count(*) from teacher1 where user = 'ivan'"));
    }

    [Fact]
    public void TeacherLogsInToTheMenuAndAWrongPasswordFails()
    {
        var browser = Register("jane");
        // Before login, the menu redirects to the login page, so the session is what guards it.
        browser.Get("/Teacher/hview");
        Assert.Equal("/Teacher/loginView", browser.Path);
        // A wrong password ends on /Teacher/error1. The correct one from the same browser then
        // reaches the menu with update, delete and checkMail links.
        Assert.Contains("Wrong", browser.Post("/Teacher/login", "user=jane&password=bad"));
        Assert.Equal("/Teacher/error1", browser.Path);
        var menu = browser.Post("/Teacher/login", "user=jane&password=pw");
        Assert.Equal("/Teacher/hview", browser.Path);
        foreach (var link in new[] { "update", "delete", "checkMail" }) Assert.Contains($"href=\"/Teacher/{link}\"", menu);
    }

    [Fact]
    public void TeacherEditsTheProfileFromAFilledForm()
    {
        var browser = LogIn("kim");
        Assert.Contains("value=\"Nkim\"", browser.Get("/Teacher/update"));
        // No user field is posted, so the logged-in teacher's row is edited. All eight columns are
        // read back in the order selected.
        browser.Post("/Teacher/edit", "name=Kimi&age_=41&last_degree=MSc&subjects=Art&locations=City&dues_in_range=90&conatct_num=2&password=pw2");
        Assert.Equal("/Teacher/hview", browser.Path);
        Assert.Equal("Kimi|41|MSc|Art|City|90|2|pw2", Site.Sql("select name, age_, last_degree, subjects, locations, dues_in_range, conatct_num, password from teacher1 where user = 'kim'"));
    }

    [Fact]
    public void TeacherDeletesTheAccount()
    {
        var browser = LogIn("lou");
        Assert.Contains("Nlou", browser.Get("/Teacher/delete"));
        browser.Post("/Teacher/remove", "");
        Assert.Equal("0", Site.Sql("select count(*) from teacher1 where user = 'lou'"));
    }

    [Fact]
    public void CheckMailShowsMailOnlyOnceAnAdminHasSent()
    {
        var browser = LogIn("max");
        // With send unset, the page shows MAILNOT. After the direct update sets send to 1, the
        // same request redirects to /Teacher/MAIL.
        Assert.Contains("MAILNOT", browser.Get("/Teacher/checkMail"));
        Site.Sql("update teacher1 set send = 1 where user = 'max'");
        browser.Get("/Teacher/checkMail");
        Assert.Equal("/Teacher/MAIL", browser.Path);
    }
}
