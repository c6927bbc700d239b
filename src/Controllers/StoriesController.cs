/*
 * Lets signed-in users list, create, edit, soft-delete and reprioritise backlog stories through
 * one Entity Framework context per controller. Create and Edit share a flow: fill the sprint,
 * effort and product dropdowns, bind the form, resolve each relation from its posted id, and
 * require a title and description. They then save and redirect to the story's sprint page if it
 * has one, else to the list. UpdatePriority takes a drag-and-drop order and hands the existing
 * priority values to the stories in that order.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Web.Mvc;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using BackLogger.Models;

namespace BackLogger.Controllers
{
    [Authorize]
    public class StoriesController : Controller
    {
        #region Parameters
        /// <summary>
        /// Every action and helper reads and saves through this one context, so entities loaded
        /// here stay tracked until SaveChanges; Dispose releases it.
        /// </summary>
        BackLoggerEntities m_BackLoggerEntities = new BackLoggerEntities();
        #endregion

        #region Action Methods
        public ActionResult Index()
        {
            // Only active stories are listed, because Delete just clears Active; Include loads the
            // related rows with the stories.
            var stories = m_BackLoggerEntities.Stories.Include("Sprints").Include("Efforts").Include("Products").Where(s => s.Active).ToList();
            return View(stories);
        }

        public ActionResult Details(int id)
        {
            // First throws for an unknown id; inactive stories are still found.
            var storyToView = m_BackLoggerEntities.Stories.Include("Sprints").Include("Tasks").Include("Efforts").Include("Products").First(s => s.StoryId == id);
            return View(storyToView);
        }

        public ActionResult Create(int? id)
        {
            // id is the sprint to preselect; a null id gives an empty string, so nothing is
            // selected.
            CreateSelectList(id.ToString(),null,null);
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post), ValidateInput(false)]
        public ActionResult Create(Stories storyToCreate, FormCollection formCollection)
        {
            try
            {
                // The lists must exist before any return, because the view is redisplayed on
                // validation failure or error.
                CreateSelectList(null, null, null);
                // Binding failures are added to ModelState rather than thrown, and the IsValid
                // check below catches them.
                TryUpdateModel(storyToCreate, formCollection.ToValueProvider());
                // Relations come from the posted ids, not from binding; an empty choice leaves the
                // relation null.
                storyToCreate.Sprints = GetSprint(formCollection);
                storyToCreate.Efforts = GetEffort(formCollection);
                storyToCreate.Products = GetProduct(formCollection);

                // A missing Title leaves it null, so Trim throws and the catch below shows the
                // exception message.
                if (storyToCreate.Title.Trim().Length == 0)
                    ModelState.AddModelError("Title", "Title is required.");
                if (storyToCreate.Description.Trim().Length == 0)
                    ModelState.AddModelError("Description", "Description is required.");

                if (!ModelState.IsValid)
                {
                    return View(storyToCreate);
                }

                storyToCreate.CreatedBy = User.Identity.Name;

                m_BackLoggerEntities.AddToStories(storyToCreate);
                m_BackLoggerEntities.SaveChanges();

                // A story in a sprint sends the user to that sprint's page; otherwise they return
                // to the story list.
                if (storyToCreate.Sprints != null)
                {
                    return RedirectToAction("Details", "Sprints", new { id = storyToCreate.Sprints.SprintId });
                }
                else
                {
                    return RedirectToAction("Index");
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed save or a non-numeric id, is shown under
                // "Unknown Error" and the form is redisplayed.
                ModelState.AddModelError("Unknown Error", ex.Message);
                return View(storyToCreate);
            }
        }

        public ActionResult Edit(int id)
        {
            Stories storyToEdit = GetStoryToEdit(id);
            return View(storyToEdit);
        }

        [AcceptVerbs(HttpVerbs.Post), ValidateInput(false)]
        public ActionResult Edit(int id, FormCollection formCollection)
        {
            // Loads the tracked entity so binding changes it in place and SaveChanges writes an
            // update, with no Add.
            Stories storyToEdit = GetStoryToEdit(id);

            try
            {
                // Rebuilt from the posted values so a redisplayed form keeps the user's choices.
                CreateSelectList(formCollection["Sprint"], formCollection["Effort"], formCollection["Product"]);
                TryUpdateModel(storyToEdit, formCollection.ToValueProvider());
                storyToEdit.Sprints = GetSprint(formCollection);
                storyToEdit.Efforts = GetEffort(formCollection);
                storyToEdit.Products = GetProduct(formCollection);

                if (storyToEdit.Title.Trim().Length == 0)
                    ModelState.AddModelError("Title", "Title is required.");
                if (storyToEdit.Description.Trim().Length == 0)
                    ModelState.AddModelError("Description", "Description is required.");

                if (!ModelState.IsValid)
                {
                    return View(storyToEdit);
                }

                storyToEdit.ModifiedBy = User.Identity.Name;

                m_BackLoggerEntities.SaveChanges();

                if (storyToEdit.Sprints != null)
                {
                    return RedirectToAction("Details", "Sprints", new { id = storyToEdit.Sprints.SprintId });
                }
                else
                {
                    return RedirectToAction("Index");
                }
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("Unknown Error", ex.Message);

                return View(storyToEdit);
            }
        }

        public ActionResult Delete(int id)
        {
            // Soft delete: the row stays but Index no longer shows it; an unknown id makes First
            // throw.
            Stories story = m_BackLoggerEntities.Stories.First(s => s.StoryId == id);
            story.Active = false;
            m_BackLoggerEntities.SaveChanges();
            return RedirectToAction("Index");
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Loads a story with its relations and fills the dropdowns with its current sprint, effort
        /// and product preselected; a null relation becomes an empty string, so nothing is
        /// selected.
        /// </summary>
        private Stories GetStoryToEdit(int id)
        {
            var storyToEdit = m_BackLoggerEntities.Stories.Include("Sprints").Include("Efforts").Include("Products").First(s => s.StoryId == id);
            int? sprintId = null;
            int? effortId = default(int?);
            int? productId = default(int?);

            if (storyToEdit.Sprints != null)
            {
                // Looks up the id already on the loaded relation, so sprintId ends up equal to
                // storyToEdit.Sprints.SprintId.
                Sprints sprint = m_BackLoggerEntities.Sprints.First(s => s.SprintId == storyToEdit.Sprints.SprintId);
                sprintId = sprint.SprintId;
            }

            if (storyToEdit.Efforts != null)
            {
                Efforts effort = m_BackLoggerEntities.Efforts.First(e => e.EffortId == storyToEdit.Efforts.EffortId);
                effortId = effort.EffortId;
            }

            if (storyToEdit.Products != null)
            {
                Products product = m_BackLoggerEntities.Products.First(p => p.ProductId == storyToEdit.Products.ProductId);
                productId = product.ProductId;
            }

            CreateSelectList(sprintId.ToString(), effortId.ToString(), productId.ToString());
            return storyToEdit;
        }

        /// <summary>
        /// Each list holds only active rows, with the id as value and Title as text; a selected id
        /// that is not among them, such as an inactive sprint, leaves no item selected.
        /// </summary>
        private void CreateSelectList(string sprintId, string effortId, string productId)
        {
            ViewData["Sprint"] = new SelectList(m_BackLoggerEntities.Sprints.Where(s => s.Active).ToList(), "SprintId", "Title", sprintId);
            ViewData["Effort"] = new SelectList(m_BackLoggerEntities.Efforts.Where(e => e.Active).ToList(), "EffortId", "Title", effortId);
            ViewData["Product"] = new SelectList(m_BackLoggerEntities.Products.Where(p => p.Active).ToList(), "ProductId", "Title", productId);
        }

        private Sprints GetSprint(NameValueCollection formCollection)
        {
            // An empty or missing field means no sprint; non-numeric text makes Convert.ToInt32
            // throw a FormatException.
            int? sprintId = !string.IsNullOrEmpty(formCollection["Sprint"]) ? Convert.ToInt32(formCollection["Sprint"]) : default(int?);
            return (sprintId == null) ? null : m_BackLoggerEntities.Sprints.First(s => s.SprintId == sprintId); 
        }

        private Efforts GetEffort(NameValueCollection formCollection)
        {
            int? effortId = !string.IsNullOrEmpty(formCollection["Effort"]) ? Convert.ToInt32(formCollection["Effort"]) : default(int?);
            return (effortId == null) ? null : m_BackLoggerEntities.Efforts.First(e => e.EffortId == effortId);
        }

        private Products GetProduct(NameValueCollection formCollection)
        {
            int? productId = !string.IsNullOrEmpty(formCollection["Product"]) ? Convert.ToInt32(formCollection["Product"]) : default(int?);
            return (productId == null) ? null : m_BackLoggerEntities.Products.First(e => e.ProductId == productId);
        }

        #endregion

        #region Drag and Drop Methods
        /// <summary>
        /// positions are element ids in their new display order. For example, ["story_7",
        /// "story_3"] with active priorities [1, 2] gives story 7 priority 1 and story 3 priority
        /// 2: existing values are reassigned, not renumbered.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult UpdatePriority(string[] positions)
        {
            List<int> modifiedOrder = new List<int>(GetModifiedArrayIndexes(positions));
            // All stories, inactive ones included, are loaded so any posted id can be matched.
            List<Stories> stories = m_BackLoggerEntities.Stories.ToList();
            // Sorted ascending, so the i-th smallest active priority goes to the i-th posted
            // story.
            List<int?> originalPositions = m_BackLoggerEntities.Stories.Where(s => s.Active).OrderBy(f => f.Priority).Select(f => f.Priority).ToList();

            FeatureService.SortList(stories, modifiedOrder, originalPositions);

            m_BackLoggerEntities.SaveChanges();
            return new EmptyResult();
        }

        public static class FeatureService
        {
            /// <summary>
            /// Pairs modifiedOrder[i] with originalPositions[i], so the posted ids and the active
            /// priorities must line up one to one. An id with no matching story leaves
            /// FirstOrDefault null and the assignment throws; more ids than priorities run past the
            /// end of the list.
            /// </summary>
            public static void SortList(ICollection<Stories> stories, IList<int> modifiedOrder, List<int?> originalPositions)
            {
                for (int i = 0; i < modifiedOrder.Count; i++)
                {
                    Stories storyToBeMoved = stories.FirstOrDefault(f => f.StoryId == modifiedOrder[i]);
                    storyToBeMoved.Priority = originalPositions[i];
                }
            }
        }

        private IEnumerable<int> GetModifiedArrayIndexes(IEnumerable<string> positions)
        {
            foreach (var position in positions)
            {
                // Parses whatever follows the first underscore; with none, IndexOf gives -1 and
                // the whole string is parsed, so "12" and "story_12" both give 12.
                yield return Convert.ToInt32(position.Substring(position.IndexOf('_') + 1));
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The context is disposed only on explicit disposal.
            if (disposing) m_BackLoggerEntities.Dispose();
            base.Dispose(disposing);
        }
    }
}
