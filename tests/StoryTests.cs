/*
 * Checks the story pages through a session whose user, registered anew for each test, must then
 * appear in the created-by and modified-by lines. PostStory sends every field of the story form,
 * and CreateSprint and CreateStory read new ids back from the list pages by their unique titles.
 * The tests cover creating a story in a sprint, required-field checks, an edit that moves a story
 * to another sprint, deletion and reordering by priority.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace BackLogger.Tests
{
    public class StoryTests
    {
        private readonly Site _site = new Site();
        private readonly string _user = Site.Unique("author").Replace(" ", "");

        public StoryTests()
        {
            AccountTests.Register(_site, _user, "secret123");
        }

        private int CreateSprint()
        {
            string title = Site.Unique("Story sprint");
            _site.Post("/Sprints/Create", "Title", title, "StartDateTime", "2026-12-01", "EndDateTime", "2026-12-14", "Active", "true");
            // No description is posted here, and a sprint posted this way is still accepted and
            // listed.
            return Site.IdOf(_site.Get("/Sprints"), "Sprints", title);
        }

        /// <summary>Posts the story form; sprint, effort and product are ids or "" for none.</summary>
        private string PostStory(string path, string title, string priority, string sprint, string effort = "2", string product = "1", string description = "As a user I want it")
        {
            // Estimate is always 3, and Active goes twice as a checked checkbox with its hidden
            // false field, which binds as true.
            return _site.Post(path, "Title", title, "Description", description, "Priority", priority, "Estimate", "3",
                "Sprint", sprint, "Effort", effort, "Product", product, "Active", "true", "Active", "false");
        }

        private int CreateStory(string title, string priority = "5", string sprint = "")
        {
            PostStory("/Stories/Create", title, priority, sprint);
            return Site.IdOf(_site.Get("/Stories"), "Stories", title);
        }

        [Fact]
        public void StoryCreatedInASprintShowsInItsDetailsTheListAndItsOwnDetails()
        {
            int sprint = CreateSprint();
            string title = Site.Unique("Story");
            // The create form opened with a sprint id preselects an option, and the text after the
            // first selected attribute must contain the sprint's title.
            Assert.Contains("Story sprint", _site.Get("/Stories/Create/" + sprint).Split("selected=\"selected\"")[1]);

            // Creating a story in a sprint redirects to that sprint's details, whose page this
            // call returns.
            string sprintPage = PostStory("/Stories/Create/" + sprint, title, "5", sprint.ToString());
            Assert.Equal("/Sprints/Details/" + sprint, _site.Path);
            Assert.Matches(Regex.Escape(title) + "</a></td>\\s*<td>Medium</td>", sprintPage);

            // In the story list, the third cell after the title shows the product's name,
            // BackLogger for product id 1.
            Assert.Matches(Regex.Escape(title) + "</a></td>(\\s*<td>[^<]*</td>){2}\\s*<td>BackLogger</td>", _site.Get("/Stories"));
            string details = _site.Get("/Stories/Details/" + Site.IdOf(_site.Get("/Stories"), "Stories", title));
            Assert.Contains("created by " + _user, details);
            // Effort 2 shows as Medium, and product id 1 as BackLogger.
            Assert.Contains("Effort: Medium, product: BackLogger", details);
        }

        [Fact]
        public void StoryWithoutTitleOrDescriptionIsRefused()
        {
            // A title of one space counts as missing, so the title check must trim it; the empty
            // description reaches the controller as an empty string because
            // EmptyStringMetadataProvider keeps it from becoming null.
            string page = PostStory("/Stories/Create", " ", "5", "", description: "");
            Assert.Contains("Title is required.", page);
            Assert.Contains("Description is required.", page);
        }

        [Fact]
        public void EditRecordsTheModifierAndMovesTheStoryToAnotherSprint()
        {
            int first = CreateSprint(), second = CreateSprint();
            string title = Site.Unique("Story to edit");
            int id = CreateStory(title, sprint: first.ToString());

            Assert.Contains("Title is required.", PostStory("/Stories/Edit/" + id, "", "5", second.ToString()));
            // Effort 3 and an empty product mean a large effort and no product.
            PostStory("/Stories/Edit/" + id, title + " edited", "5", second.ToString(), effort: "3", product: "");
            // A saved edit redirects to the details of the story's new sprint.
            Assert.Equal("/Sprints/Details/" + second, _site.Path);

            string details = _site.Get("/Stories/Details/" + id);
            Assert.Contains("modified by " + _user, details);
            Assert.Contains("href=\"/Sprints/Details/" + second + "\"", details);
            // With no product, nothing is printed between "product: " and the next tag.
            Assert.Contains("Effort: Large, product: <", details);
        }

        [Fact]
        public void DeletedStoryLeavesTheList()
        {
            string title = Site.Unique("Story to delete");
            int id = CreateStory(title);
            _site.Get("/Stories/Delete/" + id);
            Assert.DoesNotContain(title, _site.Get("/Stories"));
        }

        [Fact]
        public void UpdatePriorityHandsTheOldPrioritiesOutInTheNewOrder()
        {
            // The lowest priorities of all stories, so that they are the ones handed out.
            string first = Site.Unique("First story"), second = Site.Unique("Second story");
            // Stories are created at priorities -20 and -10 and then listed in priority order, as
            // the last assertion relies on.
            int firstId = CreateStory(first, "-20"), secondId = CreateStory(second, "-10");

            // The positions list gives the new order: second story first, then first story.
            _site.Post("/Stories/UpdatePriority", "positions", "story_" + secondId, "positions", "story_" + firstId);
            string list = _site.Get("/Stories");
            // The old priorities are handed out in the new order, so the second story takes -20
            // and the first takes -10.
            Assert.Matches("<td>-20</td>\\s*<td><a href=\"/Stories/Details/" + secondId + "\">", list);
            Assert.Matches("<td>-10</td>\\s*<td><a href=\"/Stories/Details/" + firstId + "\">", list);
            // The list is ordered by priority, so the second story's row now comes before the
            // first story's row.
            Assert.True(list.IndexOf("story_" + secondId) < list.IndexOf("story_" + firstId));
        }
    }
}
