/*
 * Signs users in and out with forms authentication and lets them register and change their
 * password, with every credential check and account write going through the IMembershipService in
 * MembershipService. Each form has a GET action that renders it and a POST action that either sets
 * or uses the auth cookie and redirects, or adds a model-level error and shows the form again.
 * Register and ChangePassword put the minimum password length in ViewData in both their GET and
 * failed-POST paths, because the redisplayed form needs it.
 */
using System;
using System.Web.Mvc;
using System.Web.Security;

namespace BackLogger.Controllers
{
    [HandleError]
    public class AccountController : Controller
    {
        /// <summary>
        /// A public field, so any IMembershipService can be assigned after construction; every
        /// action reads it at request time.
        /// </summary>
        public IMembershipService MembershipService = new AccountMembershipService();

        public ActionResult LogOn()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult LogOn(string userName, string password, string returnUrl)
        {
            if (!MembershipService.ValidateUser(userName, password))
            {
                ModelState.AddModelError("", "The user name or password provided is incorrect.");
                return View();
            }

            // False makes the cookie non-persistent, so the sign-in lasts only for the browser
            // session.
            FormsAuthentication.SetAuthCookie(userName, false);
            // A null, empty or absolute return address on another host fails IsLocalUrl and falls
            // back to Home, so only paths inside the site such as "/Stories/Create" are followed.
            if (Url.IsLocalUrl(returnUrl))
                return Redirect(returnUrl);
            return RedirectToAction("Index", "Home");
        }

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Register()
        {
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Register(string userName, string email, string password)
        {
            MembershipCreateStatus status = MembershipService.CreateUser(userName, password, email);
            if (status == MembershipCreateStatus.Success)
            {
                FormsAuthentication.SetAuthCookie(userName, false);
                return RedirectToAction("Index", "Home");
            }

            // The status enum's name is appended, so a taken name reads "The account was not
            // created: DuplicateUserName".
            ModelState.AddModelError("", "The account was not created: " + status);
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }

        [Authorize]
        public ActionResult ChangePassword()
        {
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ChangePassword(string currentPassword, string newPassword)
        {
            try
            {
                // The name comes from the auth cookie, which the Authorize attribute requires
                // before this action runs.
                if (MembershipService.ChangePassword(User.Identity.Name, currentPassword, newPassword))
                    return RedirectToAction("ChangePasswordSuccess");
                ModelState.AddModelError("", "The current password is incorrect or the new password is invalid.");
            }
            catch (Exception ex)
            {
                // Any exception thrown by the service is shown as a form error rather than as an
                // error page.
                ModelState.AddModelError("", ex.Message);
            }
            ViewData["PasswordLength"] = MembershipService.MinPasswordLength;
            return View();
        }

        public ActionResult ChangePasswordSuccess()
        {
            return View();
        }
    }
}
