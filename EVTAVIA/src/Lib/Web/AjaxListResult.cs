using System.Collections.Generic;

namespace EVTAVIA.Controllers
{
    /// <summary>A list answer: its rows.</summary>
    public class AjaxListResult<T>
    {
        public List<T> Data { get; set; }
    }
}
