/*
 * Tests the FindEntity and FindStatic search boxes on one stub page, reaching a second box of each
 * kind through Index 1. Entries counts the entries of a drop-down list by its data-id, and Shown
 * reports whether a child element of a box is displayed. Together they check the list contents and
 * which of the clear, search and navigation buttons a box shows after each step. The tests cover
 * searching by partial name, setting values, typing keys, listing all and opening the chosen
 * entity.
 */
using OpenQA.Selenium;
using Torvonix.Core.Business.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using Torvonix.Foundation.BusinessObjects.QueryObject;
using Torvonix.Foundation.Security;
using Xunit;

namespace Torvonix.Core.Business.Controls.PageObjects.Tests
{
    /// <summary>
    /// The Browser collection shares one injected BrowserFixture and keeps these tests from running
    /// in parallel with other classes in the collection.
    /// </summary>
    [Collection("Browser")]
    public class FindTests
    {
        private readonly BrowserFixture browser;

        public FindTests(BrowserFixture browser)
        {
            this.browser = browser;
        }

        private int Entries(string id)
        {
            // Searches the whole page through the driver rather than under a box, with data-id
            // tying the list to one box.
            return browser.Driver.FindElements(By.CssSelector($"ul.k-list[data-id={id}] li")).Count;
        }

        private bool Shown(BasePageObject box, string css)
        {
            // FindElement throws when nothing matches, so false means the element exists but is
            // hidden.
            return box.RootElement.FindElement(By.CssSelector(css)).Displayed;
        }

        [Fact]
        public void FindEntityFindByNamePicksOneOfTheMatchesOrNone()
        {
            var box = new FindEntity<Entity>(new PageContext(browser.Open("find.html")));

            // The second argument picks one of the matches, which fills the box, makes it valid
            // and closes the drop-down.
            box.FindByName("mixer", 2);
            Assert.Equal("Mixer Line 3", box.GetEntityName());
            Assert.True(box.IsValid);
            Assert.False(box.IsDropdownOpen);

            box.Clear();
            box.FindByName("Line", 1);
            Assert.Equal("Packing Line 1", box.Value.Name);

            box.Clear();
            // Without a pick and with no match, the text stays as typed, the drop-down stays open
            // with no entries, and no clear button shows.
            box.FindByName("Oven");
            Assert.Equal("Oven", box.GetEntityName());
            Assert.True(box.IsDropdownOpen);
            Assert.Equal(0, Entries("feResource"));
            Assert.False(Shown(box, ".torvonix-core-business-controls-findentity-clear"));
        }

        [Fact]
        public void FindEntityValueSearchesByNameAndNullClears()
        {
            var box = new FindEntity<Entity>(new PageContext(browser.Open("find.html")));

            box.Value = new Entity { Name = "Boiler B-12" };
            Assert.Equal("Boiler B-12", box.Value.Name);
            Assert.True(box.IsValid);
            box.Value = new Entity { Name = "Palletizer P-4" };
            Assert.Equal("Palletizer P-4", box.Value.Name);

            // Setting null clears the box. Value still returns an object, with an empty name, and
            // the box turns invalid with the search button back.
            box.Value = null;
            Assert.Equal("", box.Value.Name);
            Assert.False(box.IsValid);
            Assert.True(Shown(box, ".torvonix-core-business-controls-findentity-search"));
        }

        [Fact]
        public void FindEntityListsTypesAndSelectsOptions()
        {
            var box = new FindEntity<Entity>(new PageContext(browser.Open("find.html")));

            box.OpenDropdown();
            Assert.True(box.IsDropdownOpen);
            Assert.Equal(5, Entries("feResource"));

            box.SendKey("l");
            box.SendKey("i");
            Assert.Equal(3, Entries("feResource"));
            box.SelectOption(2);
            Assert.Equal("Filling Line 2", box.GetEntityName());

            // ListAll empties the text and lists all five entries again.
            box.ListAll();
            Assert.Equal("", box.GetEntityName());
            Assert.Equal(5, Entries("feResource"));
            box.SelectFirstOption();
            Assert.Equal("Mixer Line 3", box.GetEntityName());
        }

        [Fact]
        public void FindEntitySetByNameOpensTheEntityAndClearsInput()
        {
            var driver = browser.Open("find.html");
            var box = new FindEntity<Entity>(new PageContext(driver));

            Assert.True(box.IsEnabled());
            box.SetByName("Boi");
            // A second SetByName replaces the first.
            box.SetByName("Pal");
            Assert.Equal("Palletizer P-4", box.GetEntityName());
            box.OpenEntity();
            // OpenEntity follows the chosen entity's hash link.
            Assert.EndsWith("#entity/Resource/4715", driver.Url);

            box.ClearInput();
            Assert.Equal("", box.GetEntityName());
            Assert.False(Shown(box, ".torvonix-core-business-controls-findentity-navigation"));

            // This box is typed ChangeSet and disabled, yet GetEntityName(false) still reads its
            // text.
            var changeSet = new FindEntity<ChangeSet>(new PageContext(driver) { Index = 1 });
            Assert.False(changeSet.IsEnabled());
            Assert.Equal("CS-0031", changeSet.GetEntityName(false));
        }

        [Fact]
        public void FindStaticUserFindByNameValueAndToken()
        {
            var users = new FindStatic<User>(new PageContext(browser.Open("find.html")));

            // Matching works on parts of names: "an" with pick 1 chooses one user, and "cos" alone
            // completes to a single user.
            users.FindByName("an", 1);
            Assert.Equal("Diana Santos", users.Value.UserName);
            users.FindByName("cos");
            Assert.Equal("Bruno Costa", users.GetEntityName());

            // UserToken is a predefined User that the box shows as "@Me".
            users.Value = FindStatic<User>.UserToken;
            Assert.Equal("@Me", users.Value.UserName);
            users.Value = new User { UserName = "Marta Lopes" };
            Assert.Equal("Marta Lopes", users.Value.UserName);

            users.Value = null;
            Assert.Equal("", users.GetEntityName());

            // Text with no match stays as typed, and no clear button shows.
            users.FindByName("Rui");
            Assert.Equal("Rui", users.GetEntityName());
            Assert.False(Shown(users, ".torvonix-core-business-controls-findstatic-clear"));
        }

        [Fact]
        public void FindStaticQueryObjectSetListOpenAndClear()
        {
            var driver = browser.Open("find.html");
            // Index 1 binds to the second static box, which holds query objects.
            var queries = new FindStatic<QueryObject>(new PageContext(driver) { Index = 1 });

            queries.Value = new QueryObject { Name = "Scrap Report" };
            Assert.Equal("Scrap Report", queries.Value.Name);
            queries.Clear();
            Assert.Equal("", queries.GetEntityName());

            queries.SetByName("Open Orders");
            Assert.Equal("Open Orders", queries.GetEntityName());
            queries.OpenEntity();
            Assert.EndsWith("#queryobject/31", driver.Url);

            queries.ClearInput();
            Assert.Equal("", queries.GetEntityName());
            queries.ListAll();
            Assert.True(queries.IsDropdownOpen);
            // ListAll opens the drop-down with all four queries.
            Assert.Equal(4, Entries("fsQuery"));
        }
    }
}
