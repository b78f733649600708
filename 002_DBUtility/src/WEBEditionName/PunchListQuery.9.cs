using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Holders;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Query_BillCheck qbc, string DBName)
        {
            string sqlwhere = "";
            string base2where = "";
            string billorderphyswhere = "";
            List<SqlParameter> sqlParameterList = SqlParameterFactory.CreateList();
            DataTable gridDt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), StringResources.GetString(330592))), IntConstants.Get(224024));
            if (QuiverToken.CountRows(SingletonHolder130.Count2(gridDt)) > IntConstants.Get(224028))
            {
                string firstRowValue = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(gridDt), IntConstants.Get(224032)), StringResources.GetString(330766)));
                if ((Sentinel0052.IsNullOrEmpty(firstRowValue) ? 1 : 0) == IntConstants.Get(224036))
                {
                    string checkedRowValue = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(gridDt), IntConstants.Get(224040)), StringResources.GetString(330766)));
                    if (StringEqualityChecker.Matches(checkedRowValue, StringResources.GetString(330787)))
                    {
                        base2where = SingletonHolder0746.Join(base2where, StringResources.GetString(330806));
                    }
                    else
                    {
                        base2where = SingletonHolder0746.Join(base2where, StringResources.GetString(330843));
                    }
                }
            }

            string leftFilter;
            string rightFilter;
            SqlParameter[] parameters;
            DateTime dateValue;
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0696.Get(qbc)) ? IntConstants.Get(224048) : ((Sentinel0052.IsNullOrEmpty(SingletonHolder24.Get(qbc)) ? 1 : 0) == IntConstants.Get(224044) ? 1 : 0)) != 0)
            {
                sqlwhere = SingletonHolder0746.Join(sqlwhere, StringResources.GetString(2441140));
                base2where = SingletonHolder0746.Join(base2where, StringResources.GetString(2441245));
                dateValue = SingletonHolder0624.ToDateTime(SingletonHolder0696.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1671905), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672131))));
                dateValue = SingletonHolder0624.ToDateTime(SingletonHolder24.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1671930), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672193))));
                dateValue = SingletonHolder0624.ToDateTime(SingletonHolder0696.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1671951), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672131))));
                dateValue = SingletonHolder0624.ToDateTime(SingletonHolder24.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1671976), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672193))));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0493.Get(qbc)) ? IntConstants.Get(224056) : ((Sentinel0052.IsNullOrEmpty(ExposedHolder006.Get(qbc)) ? 1 : 0) == IntConstants.Get(224052) ? 1 : 0)) != 0)
            {
                billorderphyswhere = SingletonHolder0746.Join(billorderphyswhere, StringResources.GetString(1671997));
                dateValue = SingletonHolder0624.ToDateTime(SingletonHolder0493.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1672104), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672131))));
                dateValue = SingletonHolder0624.ToDateTime(ExposedHolder006.Get(qbc));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1672170), InstanceHolder0206.Format(ref dateValue, StringResources.GetString(1672193))));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0192.Get(qbc)) ? 1 : 0) == IntConstants.Get(224060))
            {
                sqlwhere = SingletonHolder0746.Join(sqlwhere, StringResources.GetString(331350));
                base2where = SingletonHolder0746.Join(base2where, StringResources.GetString(331417));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1672358), SingletonHolder0835.Format(StringResources.GetString(139251), InstanceHolder0192.Get(qbc), StringResources.GetString(139251))));
                InstanceHolder0694.Add(sqlParameterList, InstanceHolder0927.Create(StringResources.GetString(1672381), SingletonHolder0835.Format(StringResources.GetString(139251), InstanceHolder0192.Get(qbc), StringResources.GetString(139251))));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1053.Get(qbc)) ? 1 : 0) == IntConstants.Get(224064))
            {
                string firstSource = InstanceHolder1053.Get(qbc);
                char[] firstSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224068));
                firstSeparators[IntConstants.Get(224072)] = (char)IntConstants.Get(224076);
                List<string> firstCodes = Sentinel5.Split(firstSource, firstSeparators).ToList();
                for (int k = IntConstants.Get(224080); k < InstanceHolder0047.Count(firstCodes); k += IntConstants.Get(224084))
                {
                    SingletonHolder048.SetItem(firstCodes, k, SingletonHolder0835.Format(StringResources.GetString(18361), SingletonHolder0173.GetItem(firstCodes, k).Replace("'", "''"), StringResources.GetString(18361)));
                }
                string firstList = Bellows.Join(StringResources.GetString(18350), firstCodes);
                sqlwhere = SingletonHolder0655.Replace(sqlwhere, StringResources.GetString(331484), firstList, StringResources.GetString(23163));
                base2where = SingletonHolder0655.Replace(base2where, StringResources.GetString(331525), firstList, StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(Garnet.Get(qbc)) ? 1 : 0) == IntConstants.Get(224088))
            {
                string secondSource = Garnet.Get(qbc);
                char[] secondSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224092));
                secondSeparators[IntConstants.Get(224096)] = (char)IntConstants.Get(224100);
                List<string> secondCodes = Sentinel5.Split(secondSource, secondSeparators).ToList();
                for (int k = IntConstants.Get(224104); k < InstanceHolder0047.Count(secondCodes); k += IntConstants.Get(224108))
                {
                    SingletonHolder048.SetItem(secondCodes, k, SingletonHolder0835.Format(StringResources.GetString(18361), SingletonHolder0173.GetItem(secondCodes, k).Replace("'", "''"), StringResources.GetString(18361)));
                }
                string secondList = Bellows.Join(StringResources.GetString(18350), secondCodes);
                sqlwhere = SingletonHolder0655.Replace(sqlwhere, StringResources.GetString(331566), secondList, StringResources.GetString(23163));
                base2where = SingletonHolder0655.Replace(base2where, StringResources.GetString(331607), secondList, StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder002.Get(qbc)) ? 1 : 0) == IntConstants.Get(224112))
            {
                string thirdSource = InstanceHolder002.Get(qbc);
                char[] thirdSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224116));
                thirdSeparators[IntConstants.Get(224120)] = (char)IntConstants.Get(224124);
                List<string> thirdCodes = Sentinel5.Split(thirdSource, thirdSeparators).ToList();
                for (int k = IntConstants.Get(224128); k < InstanceHolder0047.Count(thirdCodes); k += IntConstants.Get(224132))
                {
                    SingletonHolder048.SetItem(thirdCodes, k, SingletonHolder0835.Format(StringResources.GetString(18361), SingletonHolder0173.GetItem(thirdCodes, k).Replace("'", "''"), StringResources.GetString(18361)));
                }
                string thirdList = Bellows.Join(StringResources.GetString(18350), thirdCodes);
                sqlwhere = SingletonHolder0655.Replace(sqlwhere, StringResources.GetString(331648), thirdList, StringResources.GetString(23163));
                base2where = SingletonHolder0655.Replace(base2where, StringResources.GetString(331689), thirdList, StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(Bagpipe.Get(qbc)) ? 1 : 0) == IntConstants.Get(224136))
            {
                billorderphyswhere = SingletonHolder0655.Replace(billorderphyswhere, StringResources.GetString(331730), Bagpipe.Get(qbc).Replace("'", "''"), StringResources.GetString(23163));
            }
            leftFilter = StringResources.GetString(331769);
            rightFilter = StringResources.GetString(331784);
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder131.Get(qbc)) ? 1 : 0) == IntConstants.Get(224140))
            {
                string leftSource = leftFilter;
                char[] leftSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224144));
                leftSeparators[IntConstants.Get(224148)] = (char)IntConstants.Get(224152);
                List<string> leftCodes = Sentinel5.Split(leftSource, leftSeparators).ToList();
                string rightSource = rightFilter;
                char[] rightSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224156));
                rightSeparators[IntConstants.Get(224160)] = (char)IntConstants.Get(224164);
                List<string> rightCodes = Sentinel5.Split(rightSource, rightSeparators).ToList();
                string selectedSource = SelfHolder131.Get(qbc);
                char[] selectedSeparators = CharArrayFactory.CreateArray(IntConstants.Get(224168));
                selectedSeparators[IntConstants.Get(224172)] = (char)IntConstants.Get(224176);
                List<string> selectedCodes = Sentinel5.Split(selectedSource, selectedSeparators).ToList();
                List<string> leftMatches = selectedCodes.Intersect(leftCodes).ToList();
                leftFilter = StringEqualityChecker.Matches(Bellows.Join(StringResources.GetString(18350), leftMatches), "") ? StringResources.GetString(28622) : Bellows.Join(StringResources.GetString(18350), leftMatches);
                List<string> rightMatches = selectedCodes.Intersect(rightCodes).ToList();
                rightFilter = StringEqualityChecker.Matches(Bellows.Join(StringResources.GetString(18350), rightMatches), "") ? StringResources.GetString(28622) : Bellows.Join(StringResources.GetString(18350), rightMatches);
            }
            sqlwhere = SingletonHolder0655.Replace(sqlwhere, StringResources.GetString(331811), leftFilter, StringResources.GetString(23163));
            base2where = SingletonHolder0655.Replace(base2where, StringResources.GetString(331854), rightFilter, StringResources.GetString(23163));
            parameters = SlotHolder051.ToArray(sqlParameterList);
            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Cornet.Build(StringResources.GetString(2441350), sqlwhere, base2where, billorderphyswhere), parameters)), IntConstants.Get(224180))));
            DbHelperSQL dbHelper = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string pageFormat = StringResources.GetString(3918769);
            object[] pageArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(224184));
            pageArgs[IntConstants.Get(224188)] = length;
            pageArgs[IntConstants.Get(224192)] = sqlwhere;
            pageArgs[IntConstants.Get(224196)] = base2where;
            pageArgs[IntConstants.Get(224200)] = start;
            pageArgs[IntConstants.Get(224204)] = sqlwhere;
            pageArgs[IntConstants.Get(224208)] = base2where;
            pageArgs[IntConstants.Get(224212)] = billorderphyswhere;
            pageArgs[IntConstants.Get(224216)] = billorderphyswhere;
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(dbHelper, SelfHolder020.Format(pageFormat, pageArgs), parameters)), IntConstants.Get(224220));
        }
    }
}
