/*
 * Turns a lambda such as c => c.Index() on controller T into a redirect route built from T's name
 * and the called method's name, without running the action; argument values in the call are
 * ignored.
 */
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA.Controllers
{
    public static class ControllerExtensions
    {
        /// <summary>A redirect to the action that the expression calls on controller T.</summary>
        public static RedirectToRouteResult RedirectToAction<T>(this Controller controller, Expression<Action<T>> action) where T : Controller
        {
            var call = action.Body as MethodCallExpression;
            if (call == null) throw new ArgumentException("the expression must call an action", "action");
            string name = typeof(T).Name;
            // A trailing "Controller" is dropped from the type name, so OrdersController gives
            // "Orders", while a type named Orders stays "Orders".
            return new RedirectToRouteResult(new RouteValueDictionary
            {
                { "controller", name.EndsWith("Controller") ? name.Substring(0, name.Length - "Controller".Length) : name },
                { "action", call.Method.Name }
            });
        }
    }
}
