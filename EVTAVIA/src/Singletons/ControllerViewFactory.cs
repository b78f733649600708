using System.Web.Mvc;

namespace Singletons
{
    public static class ControllerViewFactory
    {
        /// <summary>The view of the action being run, with the data the action put in ViewData.</summary>
        public static ViewResult Invoke(Controller controller) => new ViewResult { ViewData = controller.ViewData, TempData = controller.TempData };
        
        public static ViewResult GetView(Controller controller) => Invoke(controller);
    }
}
