/*
 * Holds five static call sites, shared by all requests, for one conversion to the mileage-stat
 * list, one call taking a type and a value, two calls taking a char, and one single-value call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The dynamic call sites GetMileageStat builds on first use and keeps.</summary>
    public static class DynamicCallSites
    {
        public static CallSite<Func<CallSite, object, List<WltDispatchController.DeviceImeiMileageStat>>> ListConversionSite { get; set; }
        public static CallSite<Func<CallSite, Type, object, object>> DeserializeSite { get; set; }
        /// <summary>
        /// The outer and inner sites share one signature: an object and a char in, an object out.
        /// </summary>
        public static CallSite<Func<CallSite, object, char, object>> OuterCharSite { get; set; }
        public static CallSite<Func<CallSite, object, char, object>> InnerCharSite { get; set; }
        public static CallSite<Func<CallSite, object, object>> DataSite { get; set; }
    }
}
