/*
 * Holds a PC's patrol staff details as settable properties, with the staff lists next to single
 * values such as the user and the PC state.
 */
using System.Collections.Generic;

namespace WoolMessage
{
    /// <summary>The patrol staff of a PC, as posted to the enterprise service.</summary>
    public class UserPCZTModel
    {
        public string Id { get; set; }
        public string serviceDate { get; set; }
        public string PatrolMode { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Each list property starts empty, so items can be added without first assigning a list.
        /// </summary>
        public List<string> PeopleName { get; set; } = new List<string>();
        public List<string> Position { get; set; } = new List<string>();
        public List<string> PeopleId { get; set; } = new List<string>();
        public List<string> Phone { get; set; } = new List<string>();
        public string PCState { get; set; }
    }
}
