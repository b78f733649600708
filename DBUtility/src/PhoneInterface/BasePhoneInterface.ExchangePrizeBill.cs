/*
 * Writes an exchange-prize bill to the database named in the request. Two lookups each read one
 * value, one keyed by the login id and one by the header's KTypeID. Those values and the escaped
 * header fields fill a header statement, and each BillBody entry adds a line statement.
 * ExecuteSqlTran runs both on one connection, and its row count picks the branch. The other branch
 * reads rows for the bill number and runs one follow-up statement per matching row. Query text,
 * column names and array slots come from StringResources and IntConstants by number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public bool SubmitExchangePrizeBill(SubmitExchangePrizeBillObject back)
        {
            string firstResult = "";
            string secondResult = "";
            string firstQuery = StringResources.GetString(5662468) + EscapeSqlText(back.LoginID) + StringResources.GetString(18361);
            // The table, row and column are chosen by IntConstants and StringResources values. If
            // the query returns no such table or row, the indexer throws and the method ends with
            // that exception. A DBNull cell becomes an empty string through Convert.ToString.
            firstResult = Convert.ToString(DtHelper.GetWebSQLHelper(back.DbName).Query(firstQuery).Tables[IntConstants.Get(275512)].Rows[IntConstants.Get(275516)][StringResources.GetString(878770)]);

            string secondQuery = StringResources.GetString(5662579) + EscapeSqlText(back.BillIndex.KTypeID) + StringResources.GetString(18361);
            // When EditionName contains the resource string, the same KTypeID is looked up with
            // different query text. A null EditionName throws here.
            if (back.EditionName.Contains(StringResources.GetString(24335)))
            {
                secondQuery = StringResources.GetString(5662678) + EscapeSqlText(back.BillIndex.KTypeID) + StringResources.GetString(18361);
            }
            secondResult = Convert.ToString(DtHelper.GetWebSQLHelper(back.DbName).Query(secondQuery).Tables[IntConstants.Get(275520)].Rows[IntConstants.Get(275524)][StringResources.GetString(358857)]);

            string insertFormat = StringResources.GetString(5662805);
            // The array size and every slot index come from IntConstants, so the format string
            // must reference exactly these slots. string.Format throws FormatException for an
            // index past the array.
            object[] insertArgs = new object[IntConstants.Get(275528)];
            insertArgs[IntConstants.Get(275532)] = EscapeSqlText(back.BillIndex.BillNumber);
            insertArgs[IntConstants.Get(275536)] = EscapeSqlText(back.BillIndex.VchType);
            insertArgs[IntConstants.Get(275540)] = EscapeSqlText(back.BillIndex.BillDate);
            insertArgs[IntConstants.Get(275544)] = EscapeSqlText(back.BillIndex.ETypeID);
            insertArgs[IntConstants.Get(275548)] = EscapeSqlText(back.BillIndex.BTypeID);
            insertArgs[IntConstants.Get(275552)] = EscapeSqlText(back.BillIndex.ETypeID);
            insertArgs[IntConstants.Get(275556)] = EscapeSqlText(back.LoginID);
            insertArgs[IntConstants.Get(275560)] = EscapeSqlText(back.BillIndex.Total);
            // Both lookup results go in as read from the database, without EscapeSqlText, unlike
            // the request fields around them.
            insertArgs[IntConstants.Get(275564)] = firstResult;
            insertArgs[IntConstants.Get(275568)] = EscapeSqlText(back.BillIndex.KTypeID);
            insertArgs[IntConstants.Get(275572)] = secondResult;
            insertArgs[IntConstants.Get(275576)] = StringResources.GetString(22585);
            insertArgs[IntConstants.Get(275580)] = StringResources.GetString(22585);
            insertArgs[IntConstants.Get(275584)] = EscapeSqlText(back.BillIndex.Qty);
            insertArgs[IntConstants.Get(275588)] = EscapeSqlText(back.BillIndex.Comment);
            insertArgs[IntConstants.Get(275592)] = EscapeSqlText(back.BillIndex.Summary);
            insertArgs[IntConstants.Get(275596)] = EscapeSqlText(back.BillIndex.Remark);
            string mainStatement = string.Format(insertFormat, insertArgs);

            string itemStatements = "";
            // The start and step come from IntConstants. Each pass appends one formatted line
            // statement, so all lines end up in a single string. An empty BillBody leaves
            // itemStatements as "", and that is still sent as the second statement.
            for (int index = IntConstants.Get(275600); index < back.BillBody.Count; index += IntConstants.Get(275636))
            {
                string previous = itemStatements;
                string itemFormat = StringResources.GetString(5666875);
                object[] itemArgs = new object[IntConstants.Get(275604)];
                itemArgs[IntConstants.Get(275608)] = back.BillBody[index].PTypeID;
                itemArgs[IntConstants.Get(275612)] = back.BillBody[index].PTypeName;
                itemArgs[IntConstants.Get(275616)] = back.BillBody[index].Qty;
                itemArgs[IntConstants.Get(275620)] = back.BillBody[index].Price;
                itemArgs[IntConstants.Get(275624)] = "";
                itemArgs[IntConstants.Get(275628)] = back.BillBody[index].Total;
                itemArgs[IntConstants.Get(275632)] = back.BillBody[index].Remark;
                // Every line value is passed through EscapeSqlText before formatting, including
                // the empty-string slot.
                for (int argIndex = 0; argIndex < itemArgs.Length; argIndex++)
                    itemArgs[argIndex] = EscapeSqlText(itemArgs[argIndex]);
                itemStatements = previous + string.Format(itemFormat, itemArgs);
            }

            // The header statement goes first and the joined line statements second, both in one
            // ExecuteSqlTran call.
            List<string> statements = new List<string>();
            statements.Add(mainStatement);
            statements.Add(itemStatements);
            object executeResult = DbHelperSQL.ExecuteSqlTran(DtHelper.GetWebSQLHelper(back.DbName).Connection, statements);
            int affectedRows = IntConstants.Get(275640);
            // A null result is mapped to a fixed constant. Any other result goes through
            // Convert.ToInt32, which throws if it is not numeric.
            if (executeResult == null)
            {
                affectedRows = IntConstants.Get(275644);
            }
            else
            {
                affectedRows = Convert.ToInt32(executeResult);
            }

            // The row count is compared with one constant, and the resulting 1/0 flag with
            // another, to choose between the two return paths.
            if ((affectedRows > IntConstants.Get(275648) ? 1 : 0) == IntConstants.Get(275652))
            {
                return IntConstants.Get(275656) != 0;
            }
            else
            {
                // mainStatement is reused here to hold a lookup of the rows that belong to this
                // bill number.
                mainStatement = SingleArgFormatter.Format(StringResources.GetString(5668493), EscapeSqlText(back.BillIndex.BillNumber));
                DataTable table = DtHelper.GetWebSQLHelper(back.DbName).Query(mainStatement).Tables[IntConstants.Get(275660)];
                if (table.Rows.Count > IntConstants.Get(275664))
                {
                    mainStatement = "";
                    for (int row = IntConstants.Get(275668); row < table.Rows.Count; row += IntConstants.Get(275672))
                    {
                        // Each row's same column is tested against two resource strings. A match
                        // adds one statement built from another column and the bill number. A row
                        // matching neither adds nothing.
                        if (Convert.ToString(table.Rows[row][StringResources.GetString(5669151)]) == StringResources.GetString(22588))
                        {
                            mainStatement = mainStatement + string.Format(StringResources.GetString(5669172), Convert.ToString(table.Rows[row][StringResources.GetString(31161)]), EscapeSqlText(back.BillIndex.BillNumber));
                        }
                        if (Convert.ToString(table.Rows[row][StringResources.GetString(5669151)]) == StringResources.GetString(114708))
                        {
                            mainStatement = mainStatement + string.Format(StringResources.GetString(5669330), Convert.ToString(table.Rows[row][StringResources.GetString(31161)]), EscapeSqlText(back.BillIndex.BillNumber));
                        }
                    }
                    // All follow-up statements run in one ExecuteSql call. If no row matched, an
                    // empty statement is passed.
                    DtHelper.GetWebSQLHelper(back.DbName).ExecuteSql(mainStatement);
                }
                return IntConstants.Get(275676) != 0;
            }
        }
    }
}
