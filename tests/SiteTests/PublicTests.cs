/*
 * Loads the home page and the first four linked pages, checks that each links to every public
 * page, then checks that each linked page returns markup.
 */
using Xunit;

[Collection("site")]
public class PublicTests
{
    [Fact]
    public void PublicPagesOpenAndLinkToEachOtherTheLoginsAndTheRegistrations()
    {
        var browser = new Browser();
        var links = new[] { "/Home/HloginView", "/Home/registerMenuView", "/Home/policy", "/Validate/login",
            "/Student/loginStudent", "/Teacher/loginView", "/Admin/loginn", "/Student/Pat_Reg_Form", "/Home/Doc_Reg_Form" };
        // This covers /, HloginView, registerMenuView, policy and Validate/login.
        foreach (var page in links.Take(4).Prepend("/"))
        {
            var html = browser.Get(page);
            foreach (var link in links) Assert.Contains($"href=\"{link}\"", html);
        }
        foreach (var link in links) Assert.Contains("<", browser.Get(link));
    }
}
