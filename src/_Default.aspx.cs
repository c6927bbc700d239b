/*
 * Serves the site's default page by briefly rewriting the path to the application root and letting
 * MVC handle the request. The original path is then restored.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace BackLogger
{
    public partial class _Default : System.Web.UI.Page
    {

        public void Page_Load(object sender, EventArgs e)
        {
            string path = Request.Path;
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);
            IHttpHandler httpHandler = new MvcHttpHandler();
            httpHandler.ProcessRequest(System.Web.HttpContext.Current);
            HttpContext.Current.RewritePath(path, false);

        }
    }
}
