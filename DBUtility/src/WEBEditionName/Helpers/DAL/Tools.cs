using System.Collections.Generic;

namespace DAL
{
    /// <summary>PunchListQuery's table mappings (DAL.Tools.TableMapping).</summary>
    internal static class Tools
    {
        public static class TableMapping
        {
            /// <summary>The searchable columns of a table by its name; the mappings are not in this repository.</summary>
            public static readonly Descriptions tableDesc = new Descriptions();

            public sealed class Descriptions
            {
                public Dictionary<string, string> this[string table]
                {
                    get { throw new KeyNotFoundException("DAL.Tools.TableMapping.tableDesc[\"" + table + "\"]: the mapping is not in this repository."); }
                }
            }
        }
    }
}
