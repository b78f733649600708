using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class AddBtypeBLL
    {
        public HashObject AddBtype(AddNewBtypeRootObject jsonvalueclass)
        {
            // a new customer from the phone: no update reason, distance or data type
            return Reply(PhoneOf(jsonvalueclass).AddBtype(jsonvalueclass, "", "", ""));
        }

        public HashObject UpdateBTypeAPP(UpdateBTypeRootObject jsonvalueclass)
        {
            return Reply(PhoneOf(jsonvalueclass).UpdateBtype(jsonvalueclass));
        }

    }
}
