using DBUtility.PhoneInterface;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of TestVersionFactory: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public static class TestVersionFactory
    {
        public static TestVersion CreateBll()
        {
            return new TestVersion();
        }

    }
}
