using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 考签统计
        /// <summary>
        /// 获取考签统计列表
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string teamid, string DBName)
        {
            DataTable dBetter = InstanceHolder034.Create();
            DataTable data = InstanceHolder034.Create();
            string ss = "";
            string dw = "";
            string zscbm = "";
            string rowCondition = "";
            string tmpWhere1 = "";
            string tmpTeam = "";
            if ((Sentinel0052.IsNullOrEmpty(employeeid) ? 1 : 0) == IntConstants.Get(234664))
            {
                tmpTeam = SingletonHolder0835.Format(StringResources.GetString(681904), employeeid.Replace("'", "''"), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(month) ? 1 : 0) == IntConstants.Get(234668))
            {
                tmpWhere1 = SingletonHolder0655.Replace(tmpWhere1, StringResources.GetString(681937), month.Replace("'", "''"), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(teamid) ? 1 : 0) == IntConstants.Get(234672))
            {
                tmpTeam = SingletonHolder0655.Replace(tmpTeam, StringResources.GetString(682030), teamid.Replace("'", "''"), StringResources.GetString(222094));
            }

            string monthText = InstanceHolder0247.Format(month);
            char[] monthSeparators = CharArrayFactory.CreateArray(IntConstants.Get(234676));
            monthSeparators[IntConstants.Get(234680)] = (char)IntConstants.Get(234684);
            string[] strDate = Sentinel5.Split(monthText, monthSeparators);
            int monthCount = Sentinel138.ToInt(strDate[IntConstants.Get(234688)]);
            int inTime = Sentinel138.ToInt(strDate[IntConstants.Get(234692)]);
            int dateSory = ExposedHolder092.Resolve(SingletonHolder1005.Apply(InstanceHolder1007.Extract(InstanceHolder0186.Get())), monthCount, inTime);
            if (dateSory == IntConstants.Get(234696))
            {
                ss = StringResources.GetString(682194);
                dw = StringResources.GetString(682285);
                zscbm = StringResources.GetString(682400);
            }
            else if (dateSory == IntConstants.Get(234700))
            {
                ss = StringResources.GetString(682512);
                dw = StringResources.GetString(682561);
                zscbm = StringResources.GetString(682669);
            }
            else if (dateSory == IntConstants.Get(234704))
            {
                ss = StringResources.GetString(682680);
                dw = StringResources.GetString(682818);
                zscbm = StringResources.GetString(682988);
            }

            StringBuilder summarySql = SingletonHolder1144.Create();
            SentinelHolder109.Append(summarySql, StringResources.GetString(683153));
            SentinelHolder109.Append(summarySql, StringResources.GetString(683519));
            SentinelHolder109.Append(summarySql, StringResources.GetString(683879));
            SentinelHolder109.Append(summarySql, StringResources.GetString(684105));
            SentinelHolder109.Append(summarySql, SingletonHolder0746.Join(StringResources.GetString(684373), ss));
            SentinelHolder109.Append(summarySql, StringResources.GetString(684470));
            SentinelHolder109.Append(summarySql, StringResources.GetString(684626));
            SentinelHolder109.Append(summarySql, StringResources.GetString(684788));
            SentinelHolder109.Append(summarySql, StringResources.GetString(684903));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685018));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685135));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685246));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685359));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685497));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685665));
            SentinelHolder109.Append(summarySql, StringResources.GetString(685837));
            SentinelHolder109.Append(summarySql, StringResources.GetString(686011));
            SentinelHolder109.Append(summarySql, StringResources.GetString(686181));
            SentinelHolder109.Append(summarySql, SingletonHolder0746.Join(StringResources.GetString(686353), dw));
            InstanceHolder0867.AppendFormat(summarySql, StringResources.GetString(686394), tmpWhere1, tmpTeam);
            dBetter = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(summarySql))), IntConstants.Get(234708));
            data = InstanceHolder0722.Build(this, dBetter, StringResources.GetString(692524), StringResources.GetString(692545), StringResources.GetString(692554));

            StringBuilder sb = SingletonHolder1144.Create();
            string tableState = StringResources.GetString(28622);
            string stateSql = StringResources.GetString(692565);
            tableState = Sentinel0603.Lookup(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), stateSql, IntConstants.Get(234712));
            if (StringEqualityChecker.Matches(tableState, StringResources.GetString(22588)))
            {
                sb = SingletonHolder1144.Create();
                SentinelHolder109.Append(sb, StringResources.GetString(692705));
                InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(sb));
            }
            sb = SingletonHolder1144.Create();
            SentinelHolder109.Append(sb, StringResources.GetString(692780));
            SentinelHolder109.Append(sb, StringResources.GetString(692861));
            SentinelHolder109.Append(sb, StringResources.GetString(692936));
            SentinelHolder109.Append(sb, StringResources.GetString(692997));
            for (int day = IntConstants.Get(234728); (day > dateSory ? 1 : 0) == IntConstants.Get(234736); day += IntConstants.Get(234732))
            {
                SentinelHolder109.Append(sb, SingletonHolder0835.Format(StringResources.GetString(693054), PineMarker.ToText(ref day), StringResources.GetString(693061)));
            }
            SentinelHolder109.Append(sb, StringResources.GetString(693098));
            SentinelHolder109.Append(sb, StringResources.GetString(693157));
            SentinelHolder109.Append(sb, StringResources.GetString(693214));
            SentinelHolder109.Append(sb, StringResources.GetString(693267));
            SentinelHolder109.Append(sb, StringResources.GetString(693326));
            SentinelHolder109.Append(sb, StringResources.GetString(693383));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(sb));

            string settingsSql = StringResources.GetString(693472);
            InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), settingsSql)), IntConstants.Get(234740));

            int rowIndex = IntConstants.Get(234756);
            while (rowIndex < QuiverToken.Count(SingletonHolder130.Count2(data)))
            {
                var row = InstanceHolder20.Scale(SingletonHolder130.Count2(data), rowIndex);
                double firstTotal = IntConstants.GetDouble(234760);
                double secondTotal = IntConstants.GetDouble(234768);
                int stateCount = IntConstants.Get(234776);
                int thirdCount = IntConstants.Get(234780);
                int fourthCount = IntConstants.Get(234784);
                double otherTotal = IntConstants.GetDouble(234788);
                int dayNumber = IntConstants.Get(234796);
                while ((dayNumber > dateSory ? 1 : 0) == IntConstants.Get(234988))
                {
                    string dayColumn = "";
                    if (dayNumber < IntConstants.Get(234800))
                    {
                        dayColumn = SingletonHolder0746.Join(StringResources.GetString(22585), PineMarker.ToText(ref dayNumber));
                    }
                    else
                    {
                        dayColumn = PineMarker.ToText(ref dayNumber);
                    }
                    if (!Sentinel120.Differs(SingletonHolder1342.Lookup(this, SingletonHolder0835.Format(month, StringResources.GetString(26802), dayColumn), DBName), dayColumn))
                    {
                        DateTime now = Clock.Now();
                        string today = InstanceHolder0206.Format(ref now, StringResources.GetString(693666));
                        char[] dateSeparators = CharArrayFactory.CreateArray(IntConstants.Get(234804));
                        dateSeparators[IntConstants.Get(234808)] = (char)IntConstants.Get(234812);
                        string[] todayParts = Sentinel5.Split(today, dateSeparators);
                        string todayDay = todayParts[IntConstants.Get(234816)];
                        if (now.Year == monthCount && now.Month == inTime && Sentinel138.ToInt(todayDay) > Sentinel138.ToInt(PineMarker.ToText(ref dayNumber)))
                        {
                            StaticHolder52.Set(row, dayColumn, "");
                        }
                        else if (StringEqualityChecker.Matches(Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, dayColumn))), StringResources.GetString(22585)))
                        {
                            StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                            otherTotal += IntConstants.GetDouble(234820);
                        }
                        else if (Sentinel120.Differs(Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, dayColumn))), StringResources.GetString(32609)))
                        {
                            string cellValue = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, dayColumn)));
                            char[] partSeparators = CharArrayFactory.CreateArray(IntConstants.Get(234828));
                            partSeparators[IntConstants.Get(234832)] = (char)IntConstants.Get(234836);
                            string[] parts = Sentinel5.Split(cellValue, partSeparators);
                            string firstPart = parts[IntConstants.Get(234840)];
                            char[] firstSeparators = CharArrayFactory.CreateArray(IntConstants.Get(234844));
                            firstSeparators[IntConstants.Get(234848)] = (char)IntConstants.Get(234852);
                            string[] firstValues = Sentinel5.Split(firstPart, firstSeparators);
                            string firstState = firstValues[IntConstants.Get(234856)];
                            string secondPart = parts[IntConstants.Get(234864)];
                            char[] secondSeparators = CharArrayFactory.CreateArray(IntConstants.Get(234868));
                            secondSeparators[IntConstants.Get(234872)] = (char)IntConstants.Get(234876);
                            string[] secondValues = Sentinel5.Split(secondPart, secondSeparators);
                            string secondState = secondValues[IntConstants.Get(234880)];
                            if (StringEqualityChecker.Matches(firstState, StringResources.GetString(22585)))
                            {
                                if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22585)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693688));
                                    firstTotal += IntConstants.GetDouble(234888);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22588)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693691));
                                    secondTotal += IntConstants.GetDouble(234896);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114708)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234904);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114722)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234912);
                                }
                            }
                            else if (StringEqualityChecker.Matches(firstState, StringResources.GetString(22588)))
                            {
                                if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22585)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693696));
                                    stateCount += IntConstants.Get(234920);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22588)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693696));
                                    stateCount += IntConstants.Get(234924);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114708)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234928);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114722)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234936);
                                }
                            }
                            else if (StringEqualityChecker.Matches(firstState, StringResources.GetString(114708)))
                            {
                                if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22585)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234944);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(22588)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234952);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114708)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    otherTotal += IntConstants.GetDouble(234960);
                                }
                                else if (StringEqualityChecker.Matches(secondState, StringResources.GetString(114722)))
                                {
                                    StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                    secondTotal += IntConstants.GetDouble(234968);
                                }
                            }
                            else if (StringEqualityChecker.Matches(firstState, StringResources.GetString(114722)))
                            {
                                StaticHolder52.Set(row, dayColumn, StringResources.GetString(693685));
                                secondTotal += IntConstants.GetDouble(234976);
                            }
                        }
                    }
                    dayNumber += IntConstants.Get(234984);
                }
                if (!StringEqualityChecker.Matches(Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(692524)))), ""))
                {
                    if (dateSory == IntConstants.Get(234992))
                    {
                        string[] conditionParts = StringArrayFactory.CreateArray(IntConstants.Get(234996));
                        conditionParts[IntConstants.Get(235000)] = StringResources.GetString(33373);
                        conditionParts[IntConstants.Get(235004)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693701))));
                        conditionParts[IntConstants.Get(235008)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235012)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693706))));
                        conditionParts[IntConstants.Get(235016)] = StringResources.GetString(18361);
                        rowCondition = SelfHolder034.Build(conditionParts);
                    }
                    else if (dateSory == IntConstants.Get(235020))
                    {
                        rowCondition = SingletonHolder0835.Format(StringResources.GetString(33373), Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693701)))), StringResources.GetString(18361));
                    }
                    else if (dateSory == IntConstants.Get(235024))
                    {
                        string[] conditionParts = StringArrayFactory.CreateArray(IntConstants.Get(235028));
                        conditionParts[IntConstants.Get(235032)] = StringResources.GetString(33373);
                        conditionParts[IntConstants.Get(235036)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693701))));
                        conditionParts[IntConstants.Get(235040)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235044)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693706))));
                        conditionParts[IntConstants.Get(235048)] = StringResources.GetString(64599);
                        conditionParts[IntConstants.Get(235052)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693711))));
                        conditionParts[IntConstants.Get(235056)] = StringResources.GetString(18361);
                        rowCondition = SelfHolder034.Build(conditionParts);
                    }
                    sb = SingletonHolder1144.Create();
                    if (Sentinel0052.IsNullOrEmpty(zscbm))
                    {
                        SentinelHolder109.Append(sb, StringResources.GetString(693721));
                    }
                    else
                    {
                        SentinelHolder109.Append(sb, SingletonHolder0835.Format(StringResources.GetString(694181), zscbm, StringResources.GetString(694505)));
                    }

                    string[] pair = StringArrayFactory.CreateArray(IntConstants.Get(235060));
                    pair[IntConstants.Get(235064)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235068)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(692524))));
                    pair[IntConstants.Get(235072)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235076)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694645))));
                    pair[IntConstants.Get(235080)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235084));
                    pair[IntConstants.Get(235088)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235092)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(693716))));
                    pair[IntConstants.Get(235096)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235100)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694670))));
                    pair[IntConstants.Get(235104)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    SentinelHolder109.Append(sb, SingletonHolder0835.Format(StringResources.GetString(33373), Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694675)))), StringResources.GetString(28792)));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235108));
                    pair[IntConstants.Get(235112)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235116)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694680))));
                    pair[IntConstants.Get(235120)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235124)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694685))));
                    pair[IntConstants.Get(235128)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235132));
                    pair[IntConstants.Get(235136)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235140)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694690))));
                    pair[IntConstants.Get(235144)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235148)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694695))));
                    pair[IntConstants.Get(235152)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235156));
                    pair[IntConstants.Get(235160)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235164)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694700))));
                    pair[IntConstants.Get(235168)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235172)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694705))));
                    pair[IntConstants.Get(235176)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235180));
                    pair[IntConstants.Get(235184)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235188)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694710))));
                    pair[IntConstants.Get(235192)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235196)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(24340))));
                    pair[IntConstants.Get(235200)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235204));
                    pair[IntConstants.Get(235208)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235212)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(24768))));
                    pair[IntConstants.Get(235216)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235220)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694715))));
                    pair[IntConstants.Get(235224)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235228));
                    pair[IntConstants.Get(235232)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235236)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694720))));
                    pair[IntConstants.Get(235240)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235244)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694725))));
                    pair[IntConstants.Get(235248)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235252));
                    pair[IntConstants.Get(235256)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235260)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(24732))));
                    pair[IntConstants.Get(235264)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235268)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(24520))));
                    pair[IntConstants.Get(235272)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235276));
                    pair[IntConstants.Get(235280)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235284)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694730))));
                    pair[IntConstants.Get(235288)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235292)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694735))));
                    pair[IntConstants.Get(235296)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    SentinelHolder109.Append(sb, SingletonHolder0835.Format(StringResources.GetString(694740), Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694747)))), StringResources.GetString(32659)));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235300));
                    pair[IntConstants.Get(235304)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235308)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(24542))));
                    pair[IntConstants.Get(235312)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235316)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(25495))));
                    pair[IntConstants.Get(235320)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235324));
                    pair[IntConstants.Get(235328)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235332)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694752))));
                    pair[IntConstants.Get(235336)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235340)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694757))));
                    pair[IntConstants.Get(235344)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    pair = StringArrayFactory.CreateArray(IntConstants.Get(235348));
                    pair[IntConstants.Get(235352)] = StringResources.GetString(33373);
                    pair[IntConstants.Get(235356)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694762))));
                    pair[IntConstants.Get(235360)] = StringResources.GetString(64599);
                    pair[IntConstants.Get(235364)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694767))));
                    pair[IntConstants.Get(235368)] = StringResources.GetString(28792);
                    SentinelHolder109.Append(sb, SelfHolder034.Build(pair));

                    if (Sentinel0052.IsNullOrEmpty(rowCondition))
                    {
                        string[] updateParts = StringArrayFactory.CreateArray(IntConstants.Get(235372));
                        updateParts[IntConstants.Get(235376)] = StringResources.GetString(33373);
                        updateParts[IntConstants.Get(235380)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694772))));
                        updateParts[IntConstants.Get(235384)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235388)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694777))));
                        updateParts[IntConstants.Get(235392)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235396)] = SingletonHolder1072.ToText(ref secondTotal);
                        updateParts[IntConstants.Get(235400)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235404)] = PineMarker.ToText(ref stateCount);
                        updateParts[IntConstants.Get(235408)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235412)] = SingletonHolder1072.ToText(ref otherTotal);
                        updateParts[IntConstants.Get(235416)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235420)] = PineMarker.ToText(ref thirdCount);
                        updateParts[IntConstants.Get(235424)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235428)] = PineMarker.ToText(ref fourthCount);
                        updateParts[IntConstants.Get(235432)] = StringResources.GetString(511381);
                        updateParts[IntConstants.Get(235436)] = SingletonHolder1072.ToText(ref firstTotal);
                        updateParts[IntConstants.Get(235440)] = StringResources.GetString(222094);
                        SentinelHolder109.Append(sb, SelfHolder034.Build(updateParts));
                    }
                    else
                    {
                        string[] updateParts = StringArrayFactory.CreateArray(IntConstants.Get(235444));
                        updateParts[IntConstants.Get(235448)] = StringResources.GetString(33373);
                        updateParts[IntConstants.Get(235452)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694772))));
                        updateParts[IntConstants.Get(235456)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235460)] = Holder048.Trim(InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(694777))));
                        updateParts[IntConstants.Get(235464)] = StringResources.GetString(32659);
                        updateParts[IntConstants.Get(235468)] = rowCondition;
                        updateParts[IntConstants.Get(235472)] = StringResources.GetString(499710);
                        updateParts[IntConstants.Get(235476)] = SingletonHolder1072.ToText(ref secondTotal);
                        updateParts[IntConstants.Get(235480)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235484)] = PineMarker.ToText(ref stateCount);
                        updateParts[IntConstants.Get(235488)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235492)] = SingletonHolder1072.ToText(ref otherTotal);
                        updateParts[IntConstants.Get(235496)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235500)] = PineMarker.ToText(ref thirdCount);
                        updateParts[IntConstants.Get(235504)] = StringResources.GetString(64599);
                        updateParts[IntConstants.Get(235508)] = PineMarker.ToText(ref fourthCount);
                        updateParts[IntConstants.Get(235512)] = StringResources.GetString(511381);
                        updateParts[IntConstants.Get(235516)] = SingletonHolder1072.ToText(ref firstTotal);
                        updateParts[IntConstants.Get(235520)] = StringResources.GetString(222094);
                        SentinelHolder109.Append(sb, SelfHolder034.Build(updateParts));
                    }
                    SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(sb));
                }
                rowIndex += IntConstants.Get(235536);
            }

            int dtCount = ExecutionCounter.Count(this, DBName);
            string resultSql = StringResources.GetString(694782);
            DataTable y = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), resultSql)), IntConstants.Get(235540));
            count = QuiverToken.Count(SingletonHolder130.Count2(y));
            string[] pagingParts = StringArrayFactory.CreateArray(IntConstants.Get(235544));
            pagingParts[IntConstants.Get(235548)] = StringResources.GetString(694887);
            pagingParts[IntConstants.Get(235552)] = PineMarker.ToText(ref pagesize);
            pagingParts[IntConstants.Get(235556)] = StringResources.GetString(694916);
            pagingParts[IntConstants.Get(235560)] = PineMarker.ToText(ref dtCount);
            pagingParts[IntConstants.Get(235564)] = StringResources.GetString(695084);
            pagingParts[IntConstants.Get(235568)] = PineMarker.ToText(ref page);
            pagingParts[IntConstants.Get(235572)] = StringResources.GetString(695236);
            resultSql = SelfHolder034.Build(pagingParts);
            y = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), resultSql)), IntConstants.Get(235576));
            sb = SingletonHolder1144.Create();
            SentinelHolder109.Append(sb, StringResources.GetString(692705));
            SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), InstanceHolder0247.Format(sb));
            return y;
        }
        #endregion
    }
}
