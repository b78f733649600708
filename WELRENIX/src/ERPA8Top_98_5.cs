/*
 * Three classes form a chain, each deriving from the one before with an empty constructor, so all
 * their behaviour is inherited from ERPA8Top_98_3.
 */
using System.Data.SqlClient;
using ClassLibraryMD;
namespace WELRENIX
{
    class ERPA8Top_98_5 : ERPA8Top_98_3
    {
        public  ERPA8Top_98_5()
        {
        }
    }
    class ERPA8Top_99_0 : ERPA8Top_98_5
    {
        public ERPA8Top_99_0()
        {
            
        }
    }
    class ERPA8Top_99_2 : ERPA8Top_99_0
    {
        public ERPA8Top_99_2()
        {
            
        }
    }
}
