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
            string firstQuery = SingletonHolder0835.Format(StringResources.GetString(5662468), EscapeSqlText(InstanceHolder094.Get(back)), StringResources.GetString(18361));
            firstResult = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), firstQuery)), IntConstants.Get(275512))), IntConstants.Get(275516)), StringResources.GetString(878770)));

            string secondQuery = SingletonHolder0835.Format(StringResources.GetString(5662579), EscapeSqlText(InstanceHolder0866.Get(Sentinel0852.Get(back))), StringResources.GetString(18361));
            if (Sentinel120.Check(Holder068.Get(back), StringResources.GetString(24335)))
            {
                secondQuery = SingletonHolder0835.Format(StringResources.GetString(5662678), EscapeSqlText(InstanceHolder0866.Get(Sentinel0852.Get(back))), StringResources.GetString(18361));
            }
            secondResult = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), secondQuery)), IntConstants.Get(275520))), IntConstants.Get(275524)), StringResources.GetString(358857)));

            string insertFormat = StringResources.GetString(5662805);
            object[] insertArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(275528));
            insertArgs[IntConstants.Get(275532)] = EscapeSqlText(InstanceHolder1258.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275536)] = EscapeSqlText(Seminar.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275540)] = EscapeSqlText(InstanceHolder097.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275544)] = EscapeSqlText(Vault.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275548)] = EscapeSqlText(SharedHolder030.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275552)] = EscapeSqlText(Sentinel50.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275556)] = EscapeSqlText(InstanceHolder094.Get(back));
            insertArgs[IntConstants.Get(275560)] = EscapeSqlText(ProtectedSelfHolder076.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275564)] = firstResult;
            insertArgs[IntConstants.Get(275568)] = EscapeSqlText(InstanceHolder0866.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275572)] = secondResult;
            insertArgs[IntConstants.Get(275576)] = StringResources.GetString(22585);
            insertArgs[IntConstants.Get(275580)] = StringResources.GetString(22585);
            insertArgs[IntConstants.Get(275584)] = EscapeSqlText(Hummock.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275588)] = EscapeSqlText(SharedHolder3.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275592)] = EscapeSqlText(InstanceHolder1485.Get(Sentinel0852.Get(back)));
            insertArgs[IntConstants.Get(275596)] = EscapeSqlText(ExposedHolder042.Get(Sentinel0852.Get(back)));
            string mainStatement = SelfHolder020.Format(insertFormat, insertArgs);

            string itemStatements = "";
            for (int index = IntConstants.Get(275600); index < Sentinel63.GetLength(Wadding.Get(back)); index += IntConstants.Get(275636))
            {
                string previous = itemStatements;
                string itemFormat = StringResources.GetString(5666875);
                object[] itemArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(275604));
                itemArgs[IntConstants.Get(275608)] = SingletonHolder84.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                itemArgs[IntConstants.Get(275612)] = InstanceHolder047.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                itemArgs[IntConstants.Get(275616)] = Sentinel0373.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                itemArgs[IntConstants.Get(275620)] = InstanceHolder144.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                itemArgs[IntConstants.Get(275624)] = "";
                itemArgs[IntConstants.Get(275628)] = NozzleToken.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                itemArgs[IntConstants.Get(275632)] = InstanceHolder1279.Get(SingletonHolder0733.At(Wadding.Get(back), index));
                for (int argIndex = 0; argIndex < itemArgs.Length; argIndex++)
                    itemArgs[argIndex] = EscapeSqlText(itemArgs[argIndex]);
                itemStatements = SingletonHolder0746.Join(previous, SelfHolder020.Format(itemFormat, itemArgs));
            }

            List<string> statements = SingletonHolder0592.Create();
            InstanceHolder069.Add(statements, mainStatement);
            InstanceHolder069.Add(statements, itemStatements);
            object executeResult = InstanceHolder1493.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), statements);
            int affectedRows = IntConstants.Get(275640);
            if (executeResult == ObjectHolder.Value)
            {
                affectedRows = IntConstants.Get(275644);
            }
            else
            {
                affectedRows = Holder073.ToInt(executeResult);
            }

            if ((affectedRows > IntConstants.Get(275648) ? 1 : 0) == IntConstants.Get(275652))
            {
                return IntConstants.Get(275656) != 0;
            }
            else
            {
                mainStatement = SingletonHolder80.Format(StringResources.GetString(5668493), EscapeSqlText(InstanceHolder1258.Get(Sentinel0852.Get(back))));
                DataTable table = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), mainStatement)), IntConstants.Get(275660));
                if (QuiverToken.CountRows(SingletonHolder130.Count2(table)) > IntConstants.Get(275664))
                {
                    mainStatement = "";
                    for (int row = IntConstants.Get(275668); row < QuiverToken.CountRows(SingletonHolder130.Count2(table)); row += IntConstants.Get(275672))
                    {
                        if (StringEqualityChecker.Matches(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(table), row), StringResources.GetString(5669151))), StringResources.GetString(22588)))
                        {
                            mainStatement = SingletonHolder0746.Join(mainStatement, SlotHolder079.Hash(StringResources.GetString(5669172), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(table), row), StringResources.GetString(31161))), EscapeSqlText(InstanceHolder1258.Get(Sentinel0852.Get(back)))));
                        }
                        if (StringEqualityChecker.Matches(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(table), row), StringResources.GetString(5669151))), StringResources.GetString(114708)))
                        {
                            mainStatement = SingletonHolder0746.Join(mainStatement, SlotHolder079.Hash(StringResources.GetString(5669330), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(table), row), StringResources.GetString(31161))), EscapeSqlText(InstanceHolder1258.Get(Sentinel0852.Get(back)))));
                        }
                    }
                    InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), mainStatement);
                }
                return IntConstants.Get(275676) != 0;
            }
        }
    }
}
