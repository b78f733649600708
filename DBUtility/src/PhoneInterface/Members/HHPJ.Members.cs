using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    // The HHPJ revisions collect the phone's product insert as a list, where their base
    // (IxreDex_12_0) keeps a dictionary under the same name: each keeps its own list.
    internal partial class PhoneInterface12Rev9
    {
        private new List<object> insertPtype = new List<object>();
    }

    internal partial class PhoneInterface13Base
    {
        private new List<object> insertPtype = new List<object>();
    }
}
