/*
 * A DataTable subtype that adds no members, so it behaves exactly as DataTable.
 */
using System.Data;

namespace NorteNix.Datatypes.Grid.Data
{
    public class DSDataTable : DataTable
    {
    }
}
