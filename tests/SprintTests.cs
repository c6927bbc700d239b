/*
 * Checks the home pages and the sprint pages through a signed-in Site session. The constructor
 * registers a new planner, and xUnit builds a new instance for each test, so every test has its
 * own user. CreateSprint posts the create form and, for an active sprint, reads the new id back
 * from the list by its unique title. The other tests use that id to reach the details, edit and
 * delete pages.
 */
using Xunit;

namespace BackLogger.Tests
{
    public class SprintTests
    {
        private readonly Site _site = new Site();

        public SprintTests()
        {
            AccountTests.Register(_site, Site.Unique("planner").Replace(" ", ""), "secret123");
        }

        private int CreateSprint(string title, bool active = true)
        {
            // Active is sent twice, as a checkbox plus its hidden "false" field would send it; a
            // bool binds to the first value, so "true","false" means active and "false","false"
            // means inactive.
            _site.Post("/Sprints/Create", "Title", title, "Description", "Goal of " + title, "StartDateTime", "2026-12-01",
                "EndDateTime", "2026-12-14", "Active", active ? "true" : "false", "Active", "false");
            // A successful create redirects to the sprint list, so any other path means the form
            // was refused.
            Assert.Equal("/Sprints", _site.Path);
            // An inactive sprint is not in the list, as the next test checks, so its id can't be
            // read and 0 is returned.
            return active ? Site.IdOf(_site.Get("/Sprints"), "Sprints", title) : 0;
        }

        [Fact]
        public void HomePageShowsTheWelcomeInTheLayout()
        {
            string page = _site.Get("/");
            Assert.Contains("Welcome to the Example Corp BackLogger!", page);
            Assert.Contains("href=\"/Sprints\"", page);
        }

        [Fact]
        public void AboutPageIsServed()
        {
            Assert.Contains("<h2>About</h2>", _site.Get("/Home/About"));
        }

        [Fact]
        public void DefaultPageHandsTheRequestToTheHomePage()
        {
            // A request for /Default.aspx must reach the home page.
            Assert.Contains("Welcome to the Example Corp BackLogger!", _site.Get("/Default.aspx"));
        }

        [Fact]
        public void CreatedSprintIsListedOnlyWhileActive()
        {
            string active = Site.Unique("Active sprint"), inactive = Site.Unique("Inactive sprint");
            CreateSprint(active);
            CreateSprint(inactive, false);
            string list = _site.Get("/Sprints");
            Assert.Contains(active, list);
            Assert.DoesNotContain(inactive, list);
        }

        [Fact]
        public void DetailsShowTheSprintAndALinkToAddAStory()
        {
            string title = Site.Unique("Detailed sprint");
            int id = CreateSprint(title);
            string page = _site.Get("/Sprints/Details/" + id);
            Assert.Contains("Goal of " + title, page);
            Assert.Contains("href=\"/Stories/Create/" + id + "\"", page);
        }

        [Fact]
        public void EditChangesTheTitleAndRefusesAnEmptyOne()
        {
            string title = Site.Unique("Sprint to edit"), renamed = Site.Unique("Renamed sprint");
            int id = CreateSprint(title);
            // An empty title is refused with the form's message, and the list still shows the old
            // title.
            Assert.Contains("Title is required!", _site.Post("/Sprints/Edit/" + id, "Title", "", "Active", "true"));
            Assert.Contains(title, _site.Get("/Sprints"));

            _site.Post("/Sprints/Edit/" + id, "Title", renamed, "Active", "true", "Active", "false");
            Assert.Equal("/Sprints", _site.Path);
            // The renamed sprint keeps the same id, so the edit updated the row rather than adding
            // a new one.
            Assert.Equal(id, Site.IdOf(_site.Get("/Sprints"), "Sprints", renamed));
        }

        [Fact]
        public void SignedOutVisitorIsSentToLogOnAndChangesNoSprint()
        {
            string title = Site.Unique("Kept sprint");
            int id = CreateSprint(title);
            var visitor = new Site();
            // A cookieless session gets no sprint created; it is redirected to the log-on form.
            visitor.Post("/Sprints/Create", "Title", Site.Unique("Anonymous sprint"), "Active", "true");
            Assert.StartsWith("/Account/LogOn?ReturnUrl=", visitor.Path);
            visitor.Post("/Sprints/Edit/" + id, "Title", "Renamed", "Active", "true");
            // Delete is reached by a plain GET, so a signed-out GET must also be redirected.
            visitor.Get("/Sprints/Delete/" + id);
            Assert.StartsWith("/Account/LogOn?ReturnUrl=", visitor.Path);
            string list = visitor.Get("/Sprints");
            // The original title is still linked under the same id, so neither the edit nor the
            // delete took effect.
            Assert.Equal(id, Site.IdOf(list, "Sprints", title));
            Assert.DoesNotContain("Anonymous sprint", list);
        }

        [Fact]
        public void DeletedSprintLeavesTheList()
        {
            string title = Site.Unique("Sprint to delete");
            int id = CreateSprint(title);
            _site.Get("/Sprints/Delete/" + id);
            // After the delete, the unique title no longer appears anywhere in the list.
            Assert.DoesNotContain(title, _site.Get("/Sprints"));
        }
    }
}
