/*
 * GetCustomerList, GetEmployeeList and GetDepartmentList each join a row-limiting fragment from
 * GetLimitTable for the login and choose an order or keyword clause. Each then assembles the
 * statement with Compose and sends it to ExecuteSqlForDataTable with a three-entry dictionary: a
 * flag, pageIndex and pageSize. Compose places each fragment at a slot index read from
 * IntConstants, so the slot keys and the values must be listed in matching order. GetSTypeList
 * returns an empty table.
 */
using System.Data;
using Holders;
using Model.JsonClass;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface;

public partial class IxreDex_12_0 : BasePhoneInterface
{
    /// <summary>
    /// Sorting applies only when the SortTypeID test passes. A non-empty keyword then replaces the
    /// sort clause entirely with a search clause.
    /// </summary>
    public override DataTable GetCustomerList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        var result = new DataTable();
        var str = "";
        str = str + this.GetLimitTable(Model.DbName, StringResources.GetString(4292325), StringResources.GetString(5275089), Model.LoginName);
        var orders = StringResources.GetString(35630);
        if ((string.IsNullOrEmpty(Model.SortTypeID) ? 1 : 0) == IntConstants.Get(325132))
        {
            // One SortTypeID value selects a fixed order clause; any other value is inserted twice
            // into the composed clause.
            if (Model.SortTypeID == StringResources.GetString(4634161))
                orders = StringResources.GetString(4634168);
            else
                orders = Compose(325136, new[] { 325140, 325144, 325148, 325152, 325156 },
                    StringResources.GetString(4634187), Model.SortTypeID,
                    StringResources.GetString(8308312), Model.SortTypeID,
                    StringResources.GetString(8308347));
        }
        // keyword must not be null, because Trim runs before the emptiness test. The trimmed
        // keyword fills four slots of the search clause.
        if ((string.IsNullOrEmpty(Model.keyword.Trim()) ? 1 : 0) == IntConstants.Get(325160))
            orders = Compose(325164, new[] { 325168, 325172, 325176, 325180, 325184, 325188, 325192, 325196, 325200 },
                StringResources.GetString(8308392), Model.keyword.Trim(),
                StringResources.GetString(8308481), Model.keyword.Trim(),
                StringResources.GetString(8308532), Model.keyword.Trim(),
                StringResources.GetString(8308591), Model.keyword.Trim(),
                StringResources.GetString(282417));
        var Sql = Compose(325204, new[] { 325208, 325212, 325216, 325220, 325224 },
            StringResources.GetString(8308638), str,
            StringResources.GetString(8308192), orders,
            StringResources.GetString(8308910));
        var Dict = new Dictionary<string, object>();
        // The first entry is true or false depending on whether the constant is nonzero; the next
        // two carry the requested page position and page size.
        Dict.Add(StringResources.GetString(28677), IntConstants.Get(325228) != 0);
        Dict.Add(StringResources.GetString(28702), pageIndex);
        Dict.Add(StringResources.GetString(28723), pageSize);
        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(Sql), result, Dict);
    }

    /// <summary>
    /// Unlike the customer list, SortTypeID is not tested for emptiness, so an empty or null value
    /// falls into the composed order branch. keyword is used untrimmed and may be null here.
    /// </summary>
    public override DataTable GetEmployeeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        var str = "";
        str = str + this.GetLimitTable(Model.DbName, StringResources.GetString(4292149), StringResources.GetString(8308953), Model.LoginName);
        var orders = StringResources.GetString(35630);
        if (Model.SortTypeID == StringResources.GetString(4634161))
        {
            orders = StringResources.GetString(4634168);
        }
        else
        {
            orders = Compose(325232, new[] { 325236, 325240, 325244, 325248, 325252 },
                StringResources.GetString(4634883), Model.SortTypeID,
                StringResources.GetString(8308972), Model.SortTypeID,
                StringResources.GetString(8309007));
        }
        if ((string.IsNullOrEmpty(Model.keyword) ? 1 : 0) == IntConstants.Get(325256))
            orders = Compose(325260, new[] { 325264, 325268, 325272, 325276, 325280, 325284, 325288 },
                StringResources.GetString(8309048), Model.keyword,
                StringResources.GetString(8309131), Model.keyword,
                StringResources.GetString(8309182), Model.keyword,
                StringResources.GetString(282417));
        var Sql = Compose(325292, new[] { 325296, 325300, 325304, 325308, 325312 },
            StringResources.GetString(8309233), str,
            StringResources.GetString(8309453), orders,
            StringResources.GetString(8309522));
        var Dict = new Dictionary<string, object>();
        Dict.Add(StringResources.GetString(28677), IntConstants.Get(325316) != 0);
        Dict.Add(StringResources.GetString(28702), pageIndex);
        Dict.Add(StringResources.GetString(28723), pageSize);
        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(Sql), new DataTable(), Dict);
    }

    /// <summary>
    /// Has the same shape as the employee list but uses its own resources. The keyword clause holds
    /// the keyword three times plus a closing fragment.
    /// </summary>
    public override DataTable GetDepartmentList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
    {
        var str = "";
        str = str + this.GetLimitTable(Model.DbName, StringResources.GetString(4292291), StringResources.GetString(4808782), Model.LoginName);
        var orders = StringResources.GetString(35630);
        if (Model.SortTypeID == StringResources.GetString(4634161))
        {
            orders = StringResources.GetString(4634168);
        }
        else
        {
            orders = Compose(325320, new[] { 325324, 325328, 325332, 325336, 325340 },
                StringResources.GetString(4635998), Model.SortTypeID,
                StringResources.GetString(8309565), Model.SortTypeID,
                StringResources.GetString(8309596));
        }
        if ((string.IsNullOrEmpty(Model.keyword) ? 1 : 0) == IntConstants.Get(325344))
            orders = Compose(325348, new[] { 325352, 325356, 325360, 325364, 325368, 325372, 325376 },
                StringResources.GetString(8309637), Model.keyword,
                StringResources.GetString(8309720), Model.keyword,
                StringResources.GetString(8309771), Model.keyword,
                StringResources.GetString(282417));
        var result = new DataTable();
        var Sql = Compose(325380, new[] { 325384, 325388, 325392, 325396, 325400 },
            StringResources.GetString(8309822), str,
            StringResources.GetString(8309453), orders,
            StringResources.GetString(8310044));
        var Dict = new Dictionary<string, object>();
        Dict.Add(StringResources.GetString(28677), IntConstants.Get(325404) != 0);
        Dict.Add(StringResources.GetString(28702), pageIndex);
        Dict.Add(StringResources.GetString(28723), pageSize);
        return DtHelper.GetWebSQLHelper(Model.DbName).ExecuteSqlForDataTable(ObjectTextFormatter.Format(Sql), result, Dict);
    }

    /// <summary>
    /// Returns a table with no columns or rows, whatever the input.
    /// </summary>
    public override DataTable GetSTypeList(PBSGetObject UPback, ref int count, int pageSize, int pageIndex)
    {
        return new DataTable();
    }

    /// <summary>
    /// Builds an array whose size comes from lengthKey and places value k at the slot given by
    /// slotKeys[k]. Entries beyond the shorter of the two lists are ignored, unfilled slots stay
    /// null and Concat treats them as empty, and a repeated slot keeps the later value. A slot at
    /// or past the length throws IndexOutOfRangeException. Example: values "x" and "y" with slots
    /// resolving to 1 and 0 give "yx".
    /// </summary>
    private static string Compose(int lengthKey, int[] slotKeys, params string[] values)
    {
        var parts = new string[IntConstants.Get(lengthKey)];
        for (var k = 0; k < slotKeys.Length && k < values.Length; k++)
            parts[IntConstants.Get(slotKeys[k])] = values[k];
        return string.Concat(parts);
    }
}
