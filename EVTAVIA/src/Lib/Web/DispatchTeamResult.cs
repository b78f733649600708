using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The answer of the dispatch-team actions, which set its parts through methods (Msg(..),
    /// Data(..), Count(..)) and return Result(), its JSON text. WLTManageController.DispatchTeamRights.cs names
    /// this class WebResResult through an alias line.
    /// </summary>
    public class DispatchTeamResult
    {
        private object msg, data;
        private int count;

        public void Msg(object value) { msg = value; }
        public void Data(object value) { data = value; }
        public void Count(int value) { count = value; }

        public string Result()
        {
            return JsonConvert.SerializeObject(new { Msg = msg, Data = data, Count = count });
        }
    }
}
