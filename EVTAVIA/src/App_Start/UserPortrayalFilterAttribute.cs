/*
 * Runs after an MVC action's result has executed. It builds a key from two route values, reads one
 * property of the result by reflection, and compares the key against a fixed chain of strings
 * fetched by number from StringResources, picking the content string paired with the first match.
 * All of this sits in one try block, so any failure is absorbed and never reaches the request
 * pipeline. No state is kept between requests; every value lives in locals of a single call.
 */
using Newtonsoft.Json;
using Singletons;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.App_Start
{
    /// <summary>
    /// MVC creates this attribute and calls its overrides. It has no fields, so requests share no
    /// data through it.
    /// </summary>
    public class UserPortrayalFilterAttribute : ActionFilterAttribute
    {
       
        /// <summary>
        /// Parameterless, so the attribute can be applied bare, with no arguments.
        /// </summary>
        public UserPortrayalFilterAttribute()
        {

        }
        /// <summary>
        /// Hooked after the result executes, so the response has already been produced when the
        /// lookup runs.
        /// </summary>
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            // Runs before the base call. Because the helper catches every exception, the base call
            // is always reached.
            UpLoadUserPortrayal(filterContext);
            base.OnResultExecuted(filterContext);
        }
        
        /// <summary>
        /// Works only on locals built from the context. It returns nothing and changes neither the
        /// context nor the result.
        /// </summary>
        private void UpLoadUserPortrayal(ResultExecutedContext filterContext)
        {
            // A missing route value, a result type without the named property, or a null property
            // value each throw a NullReferenceException. The empty catch absorbs it.
            try
            {
                // The key is the first route value, then a separator string, then the second route
                // value, joined in that order. Each ToString call needs its route value to be
                // present.
                string requestStr = filterContext.RouteData.Values[StringResources.GetErrorMessage(809489)].ToString() + StringResources.GetErrorMessage(49414) + filterContext.RouteData.Values[StringResources.GetErrorMessage(76269)].ToString();
                // Reflection reads a named public instance property from whatever ActionResult
                // type was returned. GetProperty yields null for types lacking it, so only result
                // types exposing that property get past this line.
                string resultData = filterContext.Result.GetType().GetProperty(StringResources.GetErrorMessage(77681)).GetValue(filterContext.Result, null).ToString();
                // Starts empty, so a key that matches no branch leaves content as an empty string.
                string content = string.Empty;
                // String == is an ordinal, case-sensitive comparison. Branches are tried top to
                // bottom and the first equal key wins, so order matters only if two lookups return
                // the same text.
                if (requestStr == StringResources.GetErrorMessage(809510))
                {
                    content = StringResources.GetErrorMessage(810828);
                }
                else if (requestStr == StringResources.GetErrorMessage(809551))
                {
                    content = StringResources.GetErrorMessage(810883);
                }
                else if (requestStr == StringResources.GetErrorMessage(809594))
                {
                    content = StringResources.GetErrorMessage(810936);
                }
                else if (requestStr == StringResources.GetErrorMessage(809645))
                {
                    content = StringResources.GetErrorMessage(810999);
                }
                else if (requestStr == StringResources.GetErrorMessage(809690))
                {
                    content = StringResources.GetErrorMessage(811058);
                }
                else if (requestStr == StringResources.GetErrorMessage(809751))
                {
                    content = StringResources.GetErrorMessage(811113);
                }
                else if (requestStr == StringResources.GetErrorMessage(809810))
                {
                    content = StringResources.GetErrorMessage(811168);
                }
                else if (requestStr == StringResources.GetErrorMessage(809859))
                {
                    content = StringResources.GetErrorMessage(811227);
                }
                else if (requestStr == StringResources.GetErrorMessage(809922))
                {
                    content = StringResources.GetErrorMessage(811294);
                }
                else if (requestStr == StringResources.GetErrorMessage(809955))
                {
                    content = StringResources.GetErrorMessage(811349);
                }
                else if (requestStr == StringResources.GetErrorMessage(810004))
                {
                    // Each branch pairs one key lookup with one content lookup. A new mapping
                    // needs another else-if with its own pair of resource numbers.
                    content = StringResources.GetErrorMessage(811404);
                }
                else if (requestStr == StringResources.GetErrorMessage(810043))
                {
                    content = StringResources.GetErrorMessage(811465);
                }
                else if (requestStr == StringResources.GetErrorMessage(810080))
                {
                    content = StringResources.GetErrorMessage(811518);
                }
                else if (requestStr == StringResources.GetErrorMessage(810119))
                {
                    content = StringResources.GetErrorMessage(811579);
                }
                else if (requestStr == StringResources.GetErrorMessage(810158))
                {
                    content = StringResources.GetErrorMessage(811634);
                }
                else if (requestStr == StringResources.GetErrorMessage(810197))
                {
                    content = StringResources.GetErrorMessage(811689);
                }
                else if (requestStr == StringResources.GetErrorMessage(810252))
                {
                    content = StringResources.GetErrorMessage(811744);
                }
                else if (requestStr == StringResources.GetErrorMessage(810317))
                {
                    content = StringResources.GetErrorMessage(811811);
                }
                else if (requestStr == StringResources.GetErrorMessage(810380))
                {
                    content = StringResources.GetErrorMessage(811876);
                }
                else if (requestStr == StringResources.GetErrorMessage(810441))
                {
                    content = StringResources.GetErrorMessage(811941);
                }
                else if (requestStr == StringResources.GetErrorMessage(810512))
                {
                    content = StringResources.GetErrorMessage(812020);
                }
                else if (requestStr == StringResources.GetErrorMessage(810577))
                {
                    content = StringResources.GetErrorMessage(812077);
                }
                else if (requestStr == StringResources.GetErrorMessage(810616))
                {
                    content = StringResources.GetErrorMessage(812140);
                }
                else if (requestStr == StringResources.GetErrorMessage(810677))
                {
                    content = StringResources.GetErrorMessage(812209);
                }
                else if (requestStr == StringResources.GetErrorMessage(810718))
                {
                    content = StringResources.GetErrorMessage(812264);
                }
                else if (requestStr == StringResources.GetErrorMessage(810763))
                {
                    // This is the last of 26 branches. A key matching none of them falls through
                    // with content still empty, and no exception is raised.
                    content = StringResources.GetErrorMessage(812335);
                }
            }
            catch { }
        }
    }
}
