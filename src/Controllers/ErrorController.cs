/*
 * Serves the not-found error page to every visitor, signed in or not.
 */
using System.Web;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    [AllowAnonymous]
    public class ErrorController : Controller
    {
        public ActionResult Error_404()
        {
            return View();
        }

    }
}
