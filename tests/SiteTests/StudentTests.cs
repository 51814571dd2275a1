/*
 * Exercises the student pages end to end: registration through savee, login, profile edit, account
 * deletion, picking a teacher, and the name-check and subject-search endpoints. Each test uses its
 * own user name, so rows from other tests in the shared database don't interfere. Assertions
 * compare the pipe-separated sqlite3 output with the values the forms posted.
 */
using Xunit;

[Collection("site")]
public class StudentTests
{
    /// <summary>
    /// Posts the full registration form with name N plus the user name, age 12 and class 5; these
    /// values are later checked against the stored row.
    /// </summary>
    static Browser Register(string user)
    {
        var browser = new Browser();
        browser.Post("/Student/savee", $"name=N{user}&age=12&institute_name=School&subjects=Math&address=Street&contact_num=1&user={user}&password=pw&class_num=5");
        return browser;
    }

    /// <summary>
    /// Registers, then logs in on the same browser, so its session holds the student login for the
    /// later pages.
    /// </summary>
    static Browser LogIn(string user)
    {
        var browser = Register(user);
        browser.Post("/Student/login", $"user={user}&password=pw");
        return browser;
    }

    [Fact]
    public void StudentRegistersAndATakenNameIsRefused()
    {
        var browser = Register("ann");
        Assert.Equal("/Home/homeviev", browser.Path);
        Assert.Equal("Nann|12|School|5", Site.Sql("select name, age, institute_name, class_num from student where user = 'ann'"));
        // The second registration reuses ann with other details. It is expected to end on
        // /Student/error mentioning taken and to leave only the original row.
        Assert.Contains("taken", browser.Post("/Student/savee", "name=Other&age=9&user=ann&password=x"));
        Assert.Equal("/Student/error", browser.Path);
        Assert.Equal("1", Site.Sql("select count(*) from student where user = 'ann'"));
    }

    [Fact]
    public void CheckUserNameTellsWhetherTheNameIsRegistered()
    {
        var browser = Register("carl");
        // The endpoint answers with the bare text true or false.
        Assert.Equal("true", browser.Get("/Student/CheckUserName?userName=carl"));
        Assert.Equal("false", browser.Get("/Student/CheckUserName?userName=nobody"));
    }

    [Fact]
    public void StudentLogsInToTheMenuAndAWrongPasswordFails()
    {
        var browser = Register("dina");
        // A wrong password lands on /Student/eror1, while the right one on the same browser
        // reaches the menu.
        Assert.Contains("Wrong", browser.Post("/Student/login", "user=dina&password=bad"));
        Assert.Equal("/Student/eror1", browser.Path);
        var menu = browser.Post("/Student/login", "user=dina&password=pw");
        Assert.Equal("/Student/hview", browser.Path);
        foreach (var link in new[] { "update", "delete", "viewTeacher" }) Assert.Contains($"href=\"/Student/{link}\"", menu);
    }

    [Fact]
    public void StudentEditsTheProfileFromAFilledForm()
    {
        var browser = LogIn("eve");
        Assert.Contains("value=\"Neve\"", browser.Get("/Student/update"));
        // The post carries no user field, so the row to change comes from the logged-in session.
        // Password and class change along with the rest.
        browser.Post("/Student/editt", "name=Eva&age=13&institute_name=College&subjects=Art&address=Road&contact_num=2&password=pw2&class_num=6");
        Assert.Equal("/Student/hview", browser.Path);
        Assert.Equal("Eva|13|College|Art|pw2|6", Site.Sql("select name, age, institute_name, subjects, password, class_num from student where user = 'eve'"));
    }

    [Fact]
    public void StudentDeletesTheAccount()
    {
        var browser = LogIn("fred");
        Assert.Contains("Nfred", browser.Get("/Student/delete"));
        browser.Post("/Student/remove", "");
        Assert.Equal("0", Site.Sql("select count(*) from student where user = 'fred'"));
    }

    [Fact]
    public void StudentPicksATeacherFromTheList()
    {
        Site.Sql("insert into teacher1 (name, age_, subjects, user, password) values ('Gus', 50, 'Physics', 'gus', 'x')");
        var browser = LogIn("gina");
        Assert.Contains("href=\"/Student/select/gus\"", browser.Get("/Student/viewTeacher"));
        browser.Get("/Student/select/gus");
        // Selecting sets the teacher's selection to 1 and stores the student's Id in Sid. The left
        // query builds the expected 1|Id string from the student row.
        Assert.Equal(Site.Sql("select '1|' || Id from student where user = 'gina'"), Site.Sql("select selection, Sid from teacher1 where user = 'gus'"));
    }

    [Fact]
    public void SearchListsTheTeachersOfASubject()
    {
        Site.Sql("insert into teacher1 (name, age_, last_degree, subjects, locations, dues_in_range, user) values ('Hal', 45, 'MSc', 'Chemistry', 'Town', '100', 'hal')");
        // The JSON holds only name, age_, last_degree, locations and dues_in_range; subjects and
        // user are left out.
        Assert.Equal("[{\"name\":\"Hal\",\"age_\":45,\"last_degree\":\"MSc\",\"locations\":\"Town\",\"dues_in_range\":\"100\"}]",
            new Browser().Get("/Student/search?id=Chemistry"));
    }
}
