/*
 * Gives the partial AddColumns class a public constructor that performs no setup.
 */
using Model;

namespace BLL.Interface
{
    partial class AddColumns
    {
        public AddColumns()
        {
            
        }
    }
}
