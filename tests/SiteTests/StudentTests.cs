using Xunit;

[Collection("site")]
public class StudentTests
{
    static Browser Register(string user)
    {
        var browser = new Browser();
        browser.Post("/Student/savee", $"name=N{user}&age=12&institute_name=School&subjects=Math&address=Street&contact_num=1&user={user}&password=pw&class_num=5");
        return browser;
    }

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
        Assert.Contains("taken", browser.Post("/Student/savee", "name=Other&age=9&user=ann&password=x"));
        Assert.Equal("/Student/error", browser.Path);
        Assert.Equal("1", Site.Sql("select count(*) from student where user = 'ann'"));
    }

    [Fact]
    public void CheckUserNameTellsWhetherTheNameIsRegistered()
    {
        var browser = Register("carl");
        Assert.Equal("true", browser.Get("/Student/CheckUserName?userName=carl"));
        Assert.Equal("false", browser.Get("/Student/CheckUserName?userName=nobody"));
    }
}
