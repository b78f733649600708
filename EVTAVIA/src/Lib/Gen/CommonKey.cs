/*
 * Five object-typed keys named for attendance settings (auto, saved, leave, evection, early). Each
 * getter throws what Lacking.Of returns, so any read fails at run time.
 */
namespace EVTAVIA.Controllers
{
    public static class CommonKey
    {
        public static object SystemU8AttendanceSetIsAuto { get { throw Lacking.Of("CommonKey.SystemU8AttendanceSetIsAuto"); } }

        public static object AttendanceSetIsSaved { get { throw Lacking.Of("CommonKey.AttendanceSetIsSaved"); } }

        public static object AttendanceSetIsLeave { get { throw Lacking.Of("CommonKey.AttendanceSetIsLeave"); } }

        public static object AttendanceSetIsEvection { get { throw Lacking.Of("CommonKey.AttendanceSetIsEvection"); } }

        public static object AttendanceSetIsEarly { get { throw Lacking.Of("CommonKey.AttendanceSetIsEarly"); } }
    }
}
