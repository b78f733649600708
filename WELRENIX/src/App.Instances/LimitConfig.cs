using System.Collections.Generic;

namespace App.Instances
{
    /// <summary>
    /// The permission sets the editions install by default. Their content is not in this repository:
    /// reading one fails, naming it.
    /// </summary>
    public static class LimitConfig
    {
        public static string UserLimitNew => Get(nameof(UserLimitNew));

        public static string Instance => Get(nameof(Instance));

        private static string Get(string name)
        {
            throw new KeyNotFoundException("LimitConfig." + name + ": the permission set is not in this repository.");
        }
    }
}
