/*
 * Builds a SQL script from string pieces held by an install-data object and runs it against the
 * database through DbHelperSQL. An ordered table of reader delegates pulls one string each from
 * the install data. IndexTable maps each reader's position to a slot in a string array, so the
 * order of the script text comes from those lookups, not from the reader order. The joined text is
 * then used twice as a format string: SqlStr is substituted into it, and the result is substituted
 * into InstallDataScript before it runs. The boolean result depends only on the length of the
 * built script, not on the outcome of the execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Data.Common;
using Newtonsoft.Json;
using ClassLibraryMD;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using System.Windows.Forms;
using App.Instances;
using DBUtility.PhoneInterface;
namespace WELRENIX
{
    internal partial class IxreDex_12_0 : DBUtility.PhoneInterface.IxreDex_12_0
    {
        /// <summary>
        /// Callers pass the value to splice into the script as SqlStr. Passing
        /// InstallScriptParts.EmptyInstallData.Value selects the default install data instead.
        /// Exceptions from the readers, the formatting steps or ExecuteSql are not caught here and
        /// reach the caller.
        /// </summary>
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            // The casts to object force a reference comparison, so only that exact sentinel
            // instance triggers the default. Another instance with equal contents, or null, is
            // passed on unchanged to the readers.
            if ((object)InstallData == (object)InstallScriptParts.EmptyInstallData.Value)
            {
                // The default source is run again on each call that passes the sentinel. Only the
                // local parameter is reassigned, so the caller's variable keeps the sentinel.
                InstallData = InstallScriptParts.DefaultInstallDataSource.Run();
            }
            // The array length comes from this lookup, not from the number of readers. Slots that
            // no reader writes stay null, and string.Concat treats null entries as empty, so they
            // add nothing to the script.
            string[] array = new string[IndexTable.Get(108992)];
            // Position matters here: the reader at position i is paired with the IndexTable key
            // for i in the loop below. Inserting, removing or reordering an entry shifts which
            // slot every later reader fills.
            Func<Initial_SQLTableInstallData, string>[] readers = new Func<Initial_SQLTableInstallData, string>[]
            {
                InstallSlot01.GetValue, InstallSlot02.GetValue, InstallSlot03.GetValue, MatrixCap.GetValue, InstanceHolder074.GetValue,
                InstallSlot04.GetValue, InstallSlot05.GetValue, NimbusSeal.GetValue, InstanceHolder0182.GetValue, LintDisc.GetValue,
                InstanceHolder067.GetValue, HandleSeal.GetValue, InstanceHolder068.GetValue, ZoneCrest.GetValue, InstallSlot06.GetValue,
                InstanceHolder0232.GetValue, InstanceHolder1452.GetValue, InstallSlot07.GetValue, InstanceHolder081.GetValue, InstanceHolder1252.GetValue,
                InstanceHolder0212.GetValue, InstallSlot08.GetValue, IrisCoin.GetValue, InstanceHolder146.GetValue, InstanceHolder1102.GetValue,
                InstanceHolder116.GetValue, PulleyTag.GetValue, BufferModeFlag.GetValue, InstallSlot09.GetValue, InstanceHolder145.GetValue,
                InstanceHolder0502.GetValue, InstallSlot10.GetValue, PacketCrest.GetValue, InstallSlot11.GetValue, InstanceHolder003.GetValue,
                InstanceHolder0152.GetValue, InstallSlot12.GetValue, InstanceHolder077.GetValue, KettleStub.GetValue, FenderSeal.GetValue,
                InstanceHolder0642.GetValue, InstanceHolder106.GetValue, InstallSlot13.GetValue, InstanceHolder0692.GetValue, InstallSlot14.GetValue,
                InstanceHolder0422.GetValue, InstanceHolder0722.GetValue, InstallSlot15.GetValue, NodeStamp.GetValue, FlintMark.GetValue,
                InstanceHolder0882.GetValue, InstanceHolder0632.GetValue, InstallSlot16.GetValue, DeckCard.GetValue, JobLatch.GetValue,
                InstallSlot17.GetValue, InstallSlot18.GetValue, YarnStub.GetValue, InstanceHolder109.GetValue, RibbonTag.GetValue,
                InstanceHolder041.GetValue, InstanceHolder066.GetValue, InstallSlot19.GetValue, InstanceHolder0312.GetValue, InstanceHolder0742.GetValue,
                InstallSlot20.GetValue, InstallSlot21.GetValue, InstanceHolder114.GetValue, InstanceHolder122.GetValue, ProbeVoucher.GetValue,
                InstanceHolder1002.GetValue, PlugSeal.GetValue, OrbitTicket.GetValue, InstallSlot22.GetValue, InstallSlot23.GetValue,
                InstanceHolder006.GetValue, InstanceHolder0942.GetValue, InstanceHolder024.GetValue, InstallSlot24.GetValue, InstallSlot25.GetValue,
                FrameSentinel.GetValue, TraceDisc.GetValue, InstallSlot26.GetValue, LatchFlag.GetValue, InstanceHolder1282.GetValue,
                AxisChip.GetValue, InstanceHolder097.GetValue, InstallSlot27.GetValue, IndexCookie.GetValue, InstanceHolder133.GetValue,
                InstanceHolder1142.GetValue, InstanceHolder013.GetValue, InstanceHolder096.GetValue, InstallSlot28.GetValue, InstallSlot29.GetValue,
                InstallSlot30.GetValue, OpalCard.GetValue, GlyphCrest.GetValue, IvoryTag.GetValue, InstallSlot31.GetValue,
                InstanceHolder0352.GetValue, InstanceHolder087.GetValue, InstanceHolder1482.GetValue, InstallSlot32.GetValue, InstallSlot33.GetValue,
                InstanceHolder0132.GetValue, InstallSlot34.GetValue, InstallSlot35.GetValue, InstanceHolder059.GetValue, InstallSlot36.GetValue,
                InstallSlot37.GetValue, InstanceHolder060.GetValue, InstanceHolder0672.GetValue, InstanceHolder1052.GetValue, InstanceHolder0482.GetValue,
                InstallSlot38.GetValue, InstallSlot39.GetValue, WhistleFlag.GetValue, InstallSlot40.GetValue, InstallSlot41.GetValue,
                InstanceHolder113.GetValue, SableStub.GetValue, InstallSlot42.GetValue, InstanceHolder0572.GetValue, InstallSlot43.GetValue,
                ChannelTag.GetValue, UplandTag.GetValue, InstanceHolder027.GetValue, InstallSlot44.GetValue, InstallSlot45.GetValue,
                InstallSlot46.GetValue, MortarTag.GetValue, InstanceHolder0122.GetValue, InstanceHolder022.GetValue, InstallSlot47.GetValue,
                InstanceHolder0032.GetValue, InstanceHolder0822.GetValue, InstallSlot48.GetValue, InstanceHolder0192.GetValue, WindowPennant.GetValue,
                InstanceHolder092.GetValue, InstanceHolder139.GetValue, InstallSlot49.GetValue, InstanceHolder112.GetValue, InstanceHolder040.GetValue,
                InstallSlot50.GetValue, InstallSlot51.GetValue, InstallSlot52.GetValue, InstanceHolder033.GetValue, InstallSlot53.GetValue,
                InstallSlot54.GetValue, InstanceHolder0562.GetValue, InstanceHolder0452.GetValue, InstallSlot55.GetValue, InstanceHolder052.GetValue,
                InstallSlot56.GetValue, InstanceHolder049.GetValue, InstallSlot57.GetValue, InstanceHolder036.GetValue, InstanceHolder0842.GetValue,
                InstanceHolder0682.GetValue, InstallSlot58.GetValue, GroupTicket.GetValue, InstanceHolder014.GetValue, EaselTag.GetValue,
                InstallSlot59.GetValue, RadishPin.GetValue, AnchorPin.GetValue, InstanceHolder0922.GetValue, InstanceHolder0142.GetValue,
                InstallSlot60.GetValue, InstanceHolder064.GetValue, InstallSlot61.GetValue, InstanceHolder050.GetValue, InstanceHolder0012.GetValue,
                InstanceHolder016.GetValue, InstallSlot62.GetValue, InstanceHolder0282.GetValue, InstanceHolder1132.GetValue, InstallSlot63.GetValue,
                InstanceHolder1072.GetValue, InstallSlot64.GetValue, InstanceHolder020.GetValue, InstanceHolder0622.GetValue, InstanceHolder055.GetValue,
                InstallSlot65.GetValue, InstanceHolder0602.GetValue, InstanceHolder0052.GetValue, InstanceHolder0662.GetValue, InstanceHolder129.GetValue,
                InstanceHolder005.GetValue, InstanceHolder144.GetValue, InstallSlot66.GetValue, InstanceHolder132.GetValue, JigSeal.GetValue,
                InstallSlot67.GetValue, InstallSlot68.GetValue, ShelfLabel.GetValue, InstanceHolder035.GetValue, InstallSlot69.GetValue,
                InstanceHolder1342.GetValue, InstallSlot70.GetValue, ZincSeal.GetValue, InstallSlot71.GetValue, InstanceHolder069.GetValue,
                InstallSlot72.GetValue, InstallSlot73.GetValue, RouteCoin.GetValue, InstanceHolder110.GetValue, InstanceHolder0272.GetValue,
                TagEmblem.GetValue, WaypointPlate.GetValue, InstanceHolder0552.GetValue, InstanceHolder023.GetValue, InstallSlot74.GetValue,
                BindingReceipt.GetValue, InstallSlot75.GetValue, InstanceHolder0242.GetValue, InstallSlot76.GetValue, InstanceHolder0962.GetValue,
                InstallSlot77.GetValue, ValveToken.GetValue, UnitInsignia.GetValue, OutletChip.GetValue, InstallSlot78.GetValue,
                InstallSlot79.GetValue, InstallSlot80.GetValue, InstanceHolder0062.GetValue, InstallSlot81.GetValue
            };
            for (int i = 0; i < readers.Length; i++)
            {
                // Keys step by four from 108996, so reader 0 uses key 108996, reader 1 uses 109000
                // and reader 2 uses 109004. Each looked-up index must be below the array length,
                // or an IndexOutOfRangeException is thrown. If two keys give the same index, the
                // later reader overwrites the earlier one.
                array[IndexTable.Get(108996 + i * 4)] = readers[i](InstallData);
            }
            string text = string.Concat(array);
            // The joined text acts as a format string with SqlStr as argument {0}. Any literal
            // braces in the pieces must be doubled, or string.Format throws a FormatException. A
            // null SqlStr is formatted as an empty string.
            text = string.Format(text, SqlStr);
            // This call's result is handed straight to DbHelperSQL.ExecuteSql and is not kept. The text
            // variable is not changed, so the return check below still measures the script as
            // built on the lines above.
            DbHelperSQL.ExecuteSql(string.Format(InstallDataScript, text));
            // ToString on a string returns the same string, so this compares the built script's
            // length with the threshold at key 109912. A longer script selects the value at key
            // 109920, otherwise the one at 109916. The method returns true when the selected value
            // is non-zero.
            return (text.ToString().Length > IndexTable.Get(109912) ? IndexTable.Get(109920) : IndexTable.Get(109916)) != 0;
        }
    }
}
