/*
 * Serves the sprint pages of an ASP.NET MVC site: it lists active sprints, shows one sprint with
 * its stories and their efforts, and creates, edits and deactivates sprints. Every action uses one
 * BackLoggerEntities context per controller instance, which Dispose releases. Changes reach the
 * database only at each SaveChanges call. Failing posts show the form again with the error in
 * ModelState, and successful ones redirect to Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BackLogger.Models;

namespace BackLogger.Controllers
{
    public class SprintsController : Controller
    {
        //
        // GET: /Sprints/

        private BackLoggerEntities m_BackLoggerEntities = new BackLoggerEntities();

        /// <summary>
        /// Returns all the current active sprints
        /// </summary>
        public ActionResult Index()
        {
            // ToList runs the query here, so the view receives loaded sprints rather than a query
            // that would still be running against the context while the page renders.
            IEnumerable<Sprints> sprints = m_BackLoggerEntities.Sprints.Where(s => s.Active == true).ToList();
            return View(sprints);
        }

        //
        // GET: /Sprints/Details/5

        public ActionResult Details(int id)
        {
            // The two Include paths load the sprint's stories and each story's effort in the same
            // query, so the view can read them. First throws when no sprint has this id.
            Sprints sprint = m_BackLoggerEntities.Sprints.Include("Stories").Include("Stories.Efforts").First(s => s.SprintId == id);
            return View(sprint);
        }

        //
        // GET: /Sprints/Create

        [Authorize]
        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /Sprints/Create

        [AcceptVerbs(HttpVerbs.Post), Authorize]
        public ActionResult Create(Sprints sprintToCreate)
        {
            try
            {
                m_BackLoggerEntities.AddToSprints(sprintToCreate);
                m_BackLoggerEntities.SaveChanges();

                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("Unknown Error", ex.Message);
                return View(sprintToCreate);
            }
        }

        //
        // GET: /Sprints/Edit/5
 
        [Authorize]
        public ActionResult Edit(int id)
        {
            var sprintToEdit = m_BackLoggerEntities.Sprints.First(s => s.SprintId == id);

            return View(sprintToEdit);
        }

        //
        // POST: /Sprints/Edit/5

        [AcceptVerbs(HttpVerbs.Post), Authorize]
        public ActionResult Edit(int id, FormCollection collection)
        {
            var sprintToEdit = m_BackLoggerEntities.Sprints.First(s => s.SprintId == id);            

            try
            {               
                // Copies matching form values onto the tracked sprint through its setters, which
                // mark the changed columns for SaveChanges. The empty include list puts no limit
                // on which properties are bound.
                TryUpdateModel(sprintToEdit, new string[0], collection.ToValueProvider());

                // An empty string passes the Title setter, so this check is what rejects a blank
                // title.
                if (string.IsNullOrEmpty(sprintToEdit.Title)) ModelState.AddModelError("Title", "Title is required!");

                if (ModelState.IsValid)
                {
                    // DB save and navigate to the page
                    m_BackLoggerEntities.SaveChanges();

                    return RedirectToAction("Index");
                }
                else
                {
                    return View(sprintToEdit);
                }                
            }
            catch (Exception ex)
            {
                ModelState.AddModelError("Unknown Error", ex.Message);
                return View(sprintToEdit);
            }
        }

        //
        // GET: /Sprints/Delete/5
 
        [Authorize]
        public ActionResult Delete(int id)
        {
            var sprintToDel = m_BackLoggerEntities.Sprints.First(s => s.SprintId == id);

            //delete from db - mark it only as inactive
            sprintToDel.Active = false;
            m_BackLoggerEntities.SaveChanges();

            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_BackLoggerEntities.Dispose();
            base.Dispose(disposing);
        }
    }
}
