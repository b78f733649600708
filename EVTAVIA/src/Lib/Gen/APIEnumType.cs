/*
 * Reading ActiveWltDataBoardRegisterInfo throws the exception that Lacking.Of returns for its
 * name.
 */
namespace EVTAVIA.Controllers
{
    public static class APIEnumType
    {
        public static object ActiveWltDataBoardRegisterInfo { get { throw Lacking.Of("APIEnumType.ActiveWltDataBoardRegisterInfo"); } }
    }
}
