/*
 * Saves a promotion rule and its related rows, replying with a JSON object of success and msg.
 * UpdatePromoRule builds one parameter list from the request model and the session. It then picks
 * one of four paths, by whether ProportionModel is one and by how UpdateMan's emptiness compares
 * with a configured value. Each path runs a duplicate-name query and then either a first statement
 * or a lookup. It appends one SQL fragment per rule item through FormatPromoSql plus a closing
 * text, and executes that batch with the same parameters. Any exception becomes a reply carrying
 * its message.
 */
using DTcms.Common;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using BLL;
using Newtonsoft.Json;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Web;
using Model;
using DBUtility;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        /// <summary>
        /// The model's collections are iterated without null checks. A null RulePtype, RuleBtype,
        /// RuleWarehouse or RuleEmployee (and RulePtypeLease on the ProportionModel-one paths)
        /// therefore throws when reached and ends in the catch below. A null Namedata does the same
        /// at the Trim call.
        /// </summary>
        public string UpdatePromoRule(UpdatePromoRule_Request model)
        {
            try
            {
                // Built once and passed to every query and statement of the chosen path, so the
                // resource SQL texts can refer to any of these parameters by name. Later steps
                // change values in place rather than rebuilding the list.
                List<SqlParameter> parameterlist = new List<SqlParameter>();
                // Collects the SQL fragments of the chosen path. They are sent as one batch, so
                // they run in the order they were appended.
                string str = "";

                // Defaulted here because the updater parameter and the payment-method branch both
                // compare UpdateType with a resource text.
                if (string.IsNullOrEmpty(model.UpdateType))
                {
                    model.UpdateType = StringResources.GetErrorMessage(460030);
                }

                // The updater is model.UpdateMan only when it is non-empty and UpdateType equals
                // the resource text; otherwise it is CurrentUser. For example, an empty UpdateMan
                // with a matching UpdateType still yields CurrentUser.
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(339468), ((!string.IsNullOrEmpty(model.UpdateMan) && model.UpdateType == StringResources.GetErrorMessage(76304)) ? model.UpdateMan : CurrentUser)));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(176708), model.Id));
                // Namedata is trimmed here, while the duplicate-name replies below splice the
                // untrimmed model.Namedata into their message.
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686343), model.Namedata.Trim()));
                // The object cast makes the name/value SqlParameter constructor apply to the
                // decimal.
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686362), (object)model.ProportionModel));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(116154), CompanyId));
                // The current time and the rule dates are passed as strings in the same resource
                // format, not as DateTime values, so the SQL side receives text in that layout.
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686381), DateTime.Now.ToString(StringResources.GetErrorMessage(28219))));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686402), model.Datestart.ToString(StringResources.GetErrorMessage(28219))));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(159902), model.Dateend.ToString(StringResources.GetErrorMessage(28219))));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686535), (object)model.PayLimitOfBeginning));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686421), model.Describedata));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686450), model.EquipmentsType));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(153699), model.SalesOrganization));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686554), (object)model.PayLimitEnd));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(153756), model.PaymentMethod));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686469), (object)model.GuidingPrice));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686482), model.PayTimeStart));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686581), model.PayTimeEnd));
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686503), (object)model.Status));
                // A second reading of DateTime.Now, formatted with a different resource format
                // than the first.
                parameterlist.Add(new SqlParameter(StringResources.GetErrorMessage(686598), DateTime.Now.ToString(StringResources.GetErrorMessage(70919))));

                // This is an exact decimal comparison: 1.0m equals decimal.One, but 1.5m does not.
                // A value like 1.5m falls through to the paths that have no lease loop and that
                // send Discount, GiftQty and GiftPtype per product.
                if (model.ProportionModel == decimal.One)
                {
                    if (model.UpdateType == StringResources.GetErrorMessage(76304))
                    {
                        model.PaymentMethod = "";
                        // The parameter was already added with the old PaymentMethod, so it is
                        // found by the same resource name and its Value is replaced. Clearing the
                        // model alone would not reach the SQL.
                        parameterlist.Find(p => p.ParameterName == StringResources.GetErrorMessage(153756)).Value = model.PaymentMethod;
                    }

                    // The emptiness of UpdateMan becomes 1 or 0 and is compared with a configured
                    // value, so which branch handles a blank updater depends on that value.
                    if ((string.IsNullOrEmpty(model.UpdateMan) ? 1 : 0) == IntConstants.GetValue(169824))
                    {
                        // Reads the table at a configured index of the returned DataSet. A row
                        // count above the configured threshold stops here with a message built
                        // around Namedata, before anything is written.
                        if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(686623), parameterlist.ToArray()).Tables[IntConstants.GetValue(169828)].Rows.Count > IntConstants.GetValue(169832))
                        {
                            return JsonNet.Serialize(new
                            {
                                success = IntConstants.GetValue(169836),
                                msg = StringResources.GetErrorMessage(279093) + model.Namedata + StringResources.GetErrorMessage(686907)
                            });
                        }
                        // A first statement runs on its own before the batch. When its
                        // affected-row count equals the configured value, the method replies with
                        // the failure message and no item rows are written.
                        if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(StringResources.GetErrorMessage(686928), parameterlist.ToArray()) == IntConstants.GetValue(169840))
                        {
                            return JsonNet.Serialize(new
                            {
                                success = IntConstants.GetValue(169844),
                                msg = StringResources.GetErrorMessage(143856)
                            });
                        }

                        // Each product item fills an argument array whose size and slots come from
                        // configured values. These must match the placeholders of the format
                        // resource, or string.Format throws and the catch replies with that
                        // message.
                        foreach (var item in model.RulePtype)
                        {
                            object[] args = new object[IntConstants.GetValue(169852)];
                            args[IntConstants.GetValue(169856)] = item.Ptype;
                            args[IntConstants.GetValue(169860)] = item.PtypeName;
                            args[IntConstants.GetValue(169864)] = item.Brand;
                            args[IntConstants.GetValue(169868)] = item.AdDate;
                            args[IntConstants.GetValue(169872)] = item.AdViews;
                            args[IntConstants.GetValue(169876)] = item.Price;
                            args[IntConstants.GetValue(169880)] = item.Qty;
                            args[IntConstants.GetValue(169884)] = item.Unit;
                            str += FormatPromoSql(StringResources.GetErrorMessage(687796), args);
                        }

                        // Every lease row puts the rule-level GuidingPrice in its slot, alongside
                        // the item's own Price.
                        foreach (var item in model.RulePtypeLease)
                        {
                            object[] args = new object[IntConstants.GetValue(169896)];
                            args[IntConstants.GetValue(169900)] = item.Ptype;
                            args[IntConstants.GetValue(169904)] = (object)model.GuidingPrice;
                            args[IntConstants.GetValue(169908)] = item.AdViews;
                            args[IntConstants.GetValue(169912)] = item.Standard;
                            args[IntConstants.GetValue(169916)] = item.Type;
                            args[IntConstants.GetValue(169920)] = item.Area;
                            args[IntConstants.GetValue(169924)] = item.PtypeName;
                            args[IntConstants.GetValue(169928)] = item.Brand;
                            args[IntConstants.GetValue(169932)] = item.Price;
                            str += FormatPromoSql(StringResources.GetErrorMessage(688306), args);
                        }

                        foreach (var item in model.RuleBtype)
                        {
                            // A Proportion of exactly zero selects one configured flag, and any
                            // other value, negative included, selects the other. Non-string
                            // arguments like this flag reach the SQL text as string.Format renders
                            // them.
                            str += FormatPromoSql(StringResources.GetErrorMessage(688916), item.Btype, (object)((item.Proportion == decimal.Zero) ? IntConstants.GetValue(169948) : IntConstants.GetValue(169944)));
                        }

                        foreach (var item2 in model.RuleWarehouse)
                        {
                            str += FormatPromoSql(StringResources.GetErrorMessage(689274), item2.Stock);
                        }

                        foreach (var item3 in model.RuleEmployee)
                        {
                            str += FormatPromoSql(StringResources.GetErrorMessage(689604), item3.Etype);
                        }

                        // The closing resource text is appended last, so it runs after every item
                        // fragment within the same batch.
                        str += StringResources.GetErrorMessage(689930);

                        // The whole batch runs with the same parameter array. An affected-row
                        // total above the configured threshold counts as success; anything else
                        // gets the failure message.
                        if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(str, parameterlist.ToArray()) > IntConstants.GetValue(169972))
                        {
                            return JsonNet.Serialize(new
                            {
                                success = IntConstants.GetValue(169976),
                                msg = StringResources.GetErrorMessage(143847)
                            });
                        }

                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(169980),
                            msg = StringResources.GetErrorMessage(143856)
                        });
                    }

                    // This branch uses a different duplicate-check query resource but the same
                    // reply message as the branch above.
                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(690678), parameterlist.ToArray()).Tables[IntConstants.GetValue(169984)].Rows.Count > IntConstants.GetValue(169988))
                    {
                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(169992),
                            msg = StringResources.GetErrorMessage(279093) + model.Namedata + StringResources.GetErrorMessage(686907)
                        });
                    }

                    // If this lookup returns more rows than the threshold, UpdateMan is read again
                    // from the request under a resource key.
                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(690880), parameterlist.ToArray()).Tables[IntConstants.GetValue(169996)].Rows.Count > IntConstants.GetValue(170000))
                    {
                        model.UpdateMan = GetRequestValue(StringResources.GetErrorMessage(67145));
                    }

                    // Uses its own product and lease format resources but shares the Btype,
                    // warehouse and employee formats with the first branch.
                    foreach (var item in model.RulePtype)
                    {
                        object[] args = new object[IntConstants.GetValue(170008)];
                        args[IntConstants.GetValue(170012)] = item.Ptype;
                        args[IntConstants.GetValue(170016)] = item.PtypeName;
                        args[IntConstants.GetValue(170020)] = item.Brand;
                        args[IntConstants.GetValue(170024)] = item.AdDate;
                        args[IntConstants.GetValue(170028)] = item.AdViews;
                        args[IntConstants.GetValue(170032)] = item.Price;
                        args[IntConstants.GetValue(170036)] = item.Qty;
                        args[IntConstants.GetValue(170040)] = item.Unit;
                        str += FormatPromoSql(StringResources.GetErrorMessage(691046), args);
                    }

                    foreach (var item in model.RulePtypeLease)
                    {
                        object[] args = new object[IntConstants.GetValue(170052)];
                        args[IntConstants.GetValue(170056)] = item.Ptype;
                        args[IntConstants.GetValue(170060)] = (object)model.GuidingPrice;
                        args[IntConstants.GetValue(170064)] = item.AdViews;
                        args[IntConstants.GetValue(170068)] = item.Standard;
                        args[IntConstants.GetValue(170072)] = item.Type;
                        args[IntConstants.GetValue(170076)] = item.Area;
                        args[IntConstants.GetValue(170080)] = item.PtypeName;
                        args[IntConstants.GetValue(170084)] = item.Brand;
                        args[IntConstants.GetValue(170088)] = item.Price;
                        str += FormatPromoSql(StringResources.GetErrorMessage(691558), args);
                    }

                    foreach (var item in model.RuleBtype)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(688916), item.Btype, (object)((item.Proportion == decimal.Zero) ? IntConstants.GetValue(170104) : IntConstants.GetValue(170100)));
                    }

                    foreach (var item2 in model.RuleWarehouse)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(689274), item2.Stock);
                    }

                    foreach (var item3 in model.RuleEmployee)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(689604), item3.Etype);
                    }

                    // The closing text here, and the success and failure messages below, differ
                    // from those of the first branch.
                    str += StringResources.GetErrorMessage(692166);

                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(str, parameterlist.ToArray()) > IntConstants.GetValue(170128))
                    {
                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(170132),
                            msg = StringResources.GetErrorMessage(143865)
                        });
                    }

                    return JsonNet.Serialize(new
                    {
                        success = IntConstants.GetValue(170136),
                        msg = StringResources.GetErrorMessage(143874)
                    });
                }

                // Reached only when ProportionModel is not one. UpdateMan is split the same way as
                // above, but with this path's own query and format resources.
                if ((string.IsNullOrEmpty(model.UpdateMan) ? 1 : 0) == IntConstants.GetValue(170140))
                {
                    // Same duplicate-check shape as above, with its own query and a different
                    // message suffix.
                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(693046), parameterlist.ToArray()).Tables[IntConstants.GetValue(170144)].Rows.Count > IntConstants.GetValue(170148))
                    {
                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(170152),
                            msg = StringResources.GetErrorMessage(279093) + model.Namedata + StringResources.GetErrorMessage(693330)
                        });
                    }
                    // Reuses the first-statement resource of the ProportionModel-one path, with
                    // the same equality test for failure.
                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(StringResources.GetErrorMessage(686928), parameterlist.ToArray()) == IntConstants.GetValue(170156))
                    {
                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(170160),
                            msg = StringResources.GetErrorMessage(143856)
                        });
                    }

                    foreach (var item in model.RulePtype)
                    {
                        object[] args = new object[IntConstants.GetValue(170168)];
                        // An empty Ptype, or an empty GiftPtype below, is replaced by a resource
                        // text before formatting, so those slots never receive an empty value.
                        args[IntConstants.GetValue(170172)] = string.IsNullOrEmpty(item.Ptype) ? StringResources.GetErrorMessage(66866) : item.Ptype;
                        args[IntConstants.GetValue(170176)] = item.PtypeName;
                        args[IntConstants.GetValue(170180)] = item.Brand;
                        args[IntConstants.GetValue(170184)] = item.AdDate;
                        args[IntConstants.GetValue(170188)] = item.AdViews;
                        args[IntConstants.GetValue(170192)] = item.Price;
                        // These paths send Discount, GiftQty and GiftPtype per product in place of
                        // Unit, and build no lease rows.
                        args[IntConstants.GetValue(170196)] = item.Discount;
                        args[IntConstants.GetValue(170200)] = item.GiftQty;
                        args[IntConstants.GetValue(170204)] = string.IsNullOrEmpty(item.GiftPtype) ? StringResources.GetErrorMessage(66866) : item.GiftPtype;
                        args[IntConstants.GetValue(170208)] = item.Qty;
                        str += FormatPromoSql(StringResources.GetErrorMessage(693351), args);
                    }

                    foreach (var item in model.RuleBtype)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(693959), item.Btype, (object)((item.Proportion == decimal.Zero) ? IntConstants.GetValue(170224) : IntConstants.GetValue(170220)));
                    }

                    foreach (var item2 in model.RuleWarehouse)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(694315), item2.Stock);
                    }

                    foreach (var item3 in model.RuleEmployee)
                    {
                        str += FormatPromoSql(StringResources.GetErrorMessage(694645), item3.Etype);
                    }

                    // The closing text is appended after all item fragments of this branch.
                    str += StringResources.GetErrorMessage(694973);

                    if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(str, parameterlist.ToArray()) > IntConstants.GetValue(170248))
                    {
                        return JsonNet.Serialize(new
                        {
                            success = IntConstants.GetValue(170252),
                            msg = StringResources.GetErrorMessage(143847)
                        });
                    }

                    return JsonNet.Serialize(new
                    {
                        success = IntConstants.GetValue(170256),
                        msg = StringResources.GetErrorMessage(143856)
                    });
                }

                // Last branch: ProportionModel is not one and UpdateMan falls on the other side of
                // the configured comparison.
                if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(695573), parameterlist.ToArray()).Tables[IntConstants.GetValue(170260)].Rows.Count > IntConstants.GetValue(170264))
                {
                    return JsonNet.Serialize(new
                    {
                        success = IntConstants.GetValue(170268),
                        msg = StringResources.GetErrorMessage(279093) + model.Namedata + StringResources.GetErrorMessage(693330)
                    });
                }

                // Shares the lookup resource of the second branch, but rereads UpdateMan from the
                // request under a different key.
                if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).Query(StringResources.GetErrorMessage(690880), parameterlist.ToArray()).Tables[IntConstants.GetValue(170272)].Rows.Count > IntConstants.GetValue(170276))
                {
                    model.UpdateMan = GetRequestValue(StringResources.GetErrorMessage(66866));
                }

                foreach (var item in model.RulePtype)
                {
                    object[] args = new object[IntConstants.GetValue(170284)];
                    args[IntConstants.GetValue(170288)] = string.IsNullOrEmpty(item.Ptype) ? StringResources.GetErrorMessage(66866) : item.Ptype;
                    args[IntConstants.GetValue(170292)] = item.PtypeName;
                    args[IntConstants.GetValue(170296)] = item.Brand;
                    args[IntConstants.GetValue(170300)] = item.AdDate;
                    args[IntConstants.GetValue(170304)] = item.AdViews;
                    args[IntConstants.GetValue(170308)] = item.Price;
                    args[IntConstants.GetValue(170312)] = item.Discount;
                    args[IntConstants.GetValue(170316)] = item.GiftQty;
                    args[IntConstants.GetValue(170320)] = string.IsNullOrEmpty(item.GiftPtype) ? StringResources.GetErrorMessage(66866) : item.GiftPtype;
                    args[IntConstants.GetValue(170324)] = item.Qty;
                    str += FormatPromoSql(StringResources.GetErrorMessage(693351), args);
                }

                foreach (var item in model.RuleBtype)
                {
                    str += FormatPromoSql(StringResources.GetErrorMessage(693959), item.Btype, (object)((item.Proportion == decimal.Zero) ? IntConstants.GetValue(170340) : IntConstants.GetValue(170336)));
                }

                foreach (var item2 in model.RuleWarehouse)
                {
                    str += FormatPromoSql(StringResources.GetErrorMessage(694315), item2.Stock);
                }

                foreach (var item3 in model.RuleEmployee)
                {
                    str += FormatPromoSql(StringResources.GetErrorMessage(694645), item3.Etype);
                }

                str += StringResources.GetErrorMessage(695775);

                // The success and failure messages here match those of the second branch.
                if (new DbHelper(DbHelper.GetConnectionString(), CompanyCode).ExecuteNonQuery(str, parameterlist.ToArray()) > IntConstants.GetValue(170364))
                {
                    return JsonNet.Serialize(new
                    {
                        success = IntConstants.GetValue(170368),
                        msg = StringResources.GetErrorMessage(143865)
                    });
                }

                return JsonNet.Serialize(new
                {
                    success = IntConstants.GetValue(170372),
                    msg = StringResources.GetErrorMessage(143874)
                });
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, formatting, connecting or executing all become a reply
                // with a configured success value and the exception's message.
                return JsonNet.Serialize(new
                {
                    success = IntConstants.GetValue(170376),
                    msg = ex.Message
                });
            }
        }

        /// <summary>
        /// Doubles single quotes in string arguments so each stays inside a quoted literal of the
        /// format text, while other values pass unchanged. For example, "O'Hara" becomes "O''Hara",
        /// while a decimal 12.5 goes through as is and is rendered by string.Format in the current
        /// culture. A null element stays null and formats as empty text.
        /// </summary>
        private static string FormatPromoSql(string format, params object[] args)
        {
            // Copies into a new array so the caller's argument array keeps its original values.
            object[] safeArgs = new object[args.Length];
            for (int k = 0; k < args.Length; k++)
            {
                string text = args[k] as string;
                safeArgs[k] = text == null ? args[k] : text.Replace("'", "''");
            }
            return string.Format(format, safeArgs);
        }
    }
}
