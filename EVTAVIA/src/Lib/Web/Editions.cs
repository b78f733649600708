/*
 * Picks the web-console and phone edition classes by edition name. The parameterless overloads use
 * the signed-in user's edition from LoginTicket.Current, so they need a signed-in request.
 */
using System;
using DBUtility.PhoneInterface;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>The ERP edition classes of the signed-in user (web console and phone), by edition name.</summary>
    public static class Editions
    {
        public static BaseWEBEditionName Web(string editionName)
        {
            BaseWEBEditionName edition = BaseWEBEditionName.GetInstance(editionName);
            // An unknown name stops here with an ArgumentException naming the edition and the
            // parameter.
            if (edition == null) throw new ArgumentException("No web edition class named '" + editionName + "'.", "editionName");
            return edition;
        }

        public static BaseWEBEditionName Web()
        {
            return Web(LoginTicket.Current.EditionName);
        }

        public static BasePhoneInterface Phone(string editionName)
        {
            // Unlike Web, this returns the factory's result without checking it.
            return PhoneInterFactory.CreatePhoneInterface(editionName);
        }

        public static BasePhoneInterface Phone()
        {
            return Phone(LoginTicket.Current.EditionName);
        }
    }
}
