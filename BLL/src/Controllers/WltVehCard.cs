using System;

namespace BLL
{
    public class WltVehCard
    {
        private readonly string orgId;

        public WltVehCard(string orgId)
        {
            this.orgId = orgId;
        }

        /// <summary>The vehicle-card PIN of an area: no edition class holds this query.</summary>
        public object GetWLTHPin(string areaCode)
        {
            throw new NotSupportedException("WltVehCard.GetWLTHPin: no edition class holds the vehicle-card query");
        }
    }
}
