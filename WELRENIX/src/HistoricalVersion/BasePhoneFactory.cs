/*
 * Maps an edition name to its install class by reflection. The type named WELRENIX.<edition> in
 * this assembly is created through its parameterless constructor. A name that matches no concrete
 * BasePhoneInterface type there, compared case-sensitively, throws ArgumentException.
 */
using System;
using DBUtility.PhoneInterface;

namespace WELRENIX.HistoricalVersion
{
    public static class BasePhoneFactory
    {
        /// <summary>The install class of an edition: the WELRENIX class of the edition's name.</summary>
        public static BasePhoneInterface Creator(string editionName)
        {
            Type type = typeof(BasePhoneFactory).Assembly.GetType("WELRENIX." + editionName);
            if (type == null || type.IsAbstract || !typeof(BasePhoneInterface).IsAssignableFrom(type))
            {
                throw new ArgumentException("No install class for the edition " + editionName + ".", "editionName");
            }
            return (BasePhoneInterface)Activator.CreateInstance(type);
        }
    }
}
