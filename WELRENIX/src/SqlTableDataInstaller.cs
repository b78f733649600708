/*
 * Builds a data-install SQL script from many text fragments and runs it against the database. One
 * source object is obtained from a delegate, and each reader in a fixed list pulls one string from
 * it. Each string goes into a slot whose position comes from a lookup table rather than from the
 * reader's place in the list. The slots are joined into one string, substituted into a script
 * template and executed. The boolean result is decided afterwards from the joined string's length,
 * compared with values read from the same lookup table.
 */
using System;
using App.Instances;
using DBUtility;

namespace WELRENIX
{
    internal partial class SqlTableDataInstaller : CMBV_18_5
    {
        /// <summary>
        /// Overrides the base-class hook. The caller gets true or false only after the SQL has run,
        /// so the return value reports the length check, not whether execution took place.
        /// </summary>
        public override bool Initial_SQLTableInstallData()
        {
            // Every reader below receives this same instance, so it is fetched once and shared for
            // the whole build.
            Initial_SQLTableInstallData cinsertsql = InstallScriptParts.DefaultInstallDataSource.Invoke();
            // The slot count comes from the lookup table and must be large enough for every index
            // computed in the loop. It is not tied to the number of readers.
            string[] array2 = new string[IndexTable.Value(60636)];
            // Position in this array matters: the reader at position n writes to the slot whose
            // index is stored at offset 60640 + 4n. Inserting, removing or reordering an entry
            // moves every later reader to a different slot and changes the assembled script.
            Func<Initial_SQLTableInstallData, string>[] readers = new Func<Initial_SQLTableInstallData, string>[]
            {
                FieldReader01.Read, FieldReader02.Read, FieldReader03.Read, MatrixCap.Read,
                InstanceHolder074.Read, FieldReader04.Read, FieldReader05.Read, NimbusSeal.Read,
                InstanceHolder0182.Read, LintDisc.Read, InstanceHolder067.Read, HandleSeal.Read,
                InstanceHolder068.Read, ZoneCrest.Read, FieldReader06.Read, InstanceHolder0232.Read,
                InstanceHolder1452.Read, FieldReader07.Read, InstanceHolder081.Read, InstanceHolder1252.Read,
                InstanceHolder0212.Read, FieldReader08.Read, IrisCoin.Read, InstanceHolder146.Read,
                InstanceHolder1102.Read, InstanceHolder116.Read, PulleyTag.Read, BufferModeFlag.Read,
                FieldReader09.Read, InstanceHolder145.Read, InstanceHolder0502.Read, FieldReader10.Read,
                PacketCrest.Read, FieldReader11.Read, InstanceHolder003.Read, FieldReader12.Read,
                InstanceHolder0152.Read, FieldReader13.Read, InstanceHolder077.Read, KettleStub.Read,
                FenderSeal.Read, InstanceHolder0642.Read, InstanceHolder106.Read, FieldReader14.Read,
                FieldReader15.Read, InstanceHolder0422.Read, InstanceHolder0722.Read, FieldReader16.Read,
                NodeStamp.Read, FlintMark.Read, InstanceHolder0882.Read, FieldReader17.Read,
                DeckCard.Read, JobLatch.Read, YarnStub.Read, InstanceHolder109.Read,
                RibbonTag.Read, InstanceHolder041.Read, InstanceHolder066.Read, FieldReader18.Read,
                InstanceHolder0312.Read, InstanceHolder0742.Read, FieldReader19.Read, FieldReader20.Read,
                InstanceHolder114.Read, InstanceHolder122.Read, ProbeVoucher.Read, InstanceHolder1002.Read,
                PlugSeal.Read, FieldReader21.Read, InstanceHolder0942.Read, InstanceHolder024.Read,
                FieldReader22.Read, FieldReader23.Read, FrameSentinel.Read, TraceDisc.Read,
                FieldReader24.Read, LatchFlag.Read, InstanceHolder1282.Read, AxisChip.Read,
                InstanceHolder097.Read, FieldReader25.Read, FieldReader26.Read, IndexCookie.Read,
                InstanceHolder133.Read, InstanceHolder1142.Read, InstanceHolder013.Read, InstanceHolder096.Read,
                FieldReader27.Read, FieldReader28.Read, FieldReader29.Read, OpalCard.Read,
                GlyphCrest.Read, IvoryTag.Read, FieldReader30.Read, InstanceHolder0352.Read,
                InstanceHolder087.Read, InstanceHolder1482.Read, FieldReader31.Read, FieldReader32.Read,
                InstanceHolder0132.Read, FieldReader33.Read, FieldReader34.Read, InstanceHolder059.Read,
                FieldReader35.Read, FieldReader36.Read, InstanceHolder060.Read, InstanceHolder0672.Read,
                InstanceHolder1052.Read, InstanceHolder0482.Read, FieldReader37.Read, FieldReader38.Read,
                WhistleFlag.Read, FieldReader39.Read, FieldReader40.Read, InstanceHolder113.Read,
                SableStub.Read, FieldReader41.Read, InstanceHolder0572.Read, FieldReader42.Read,
                ChannelTag.Read, UplandTag.Read, InstanceHolder027.Read, FieldReader43.Read,
                FieldReader44.Read, FieldReader45.Read, MortarTag.Read, InstanceHolder0122.Read,
                InstanceHolder022.Read, FieldReader46.Read, InstanceHolder0032.Read, WindowPennant.Read,
                InstanceHolder092.Read, InstanceHolder139.Read, FieldReader47.Read, InstanceHolder112.Read,
                InstanceHolder040.Read, FieldReader48.Read, FieldReader49.Read, FieldReader50.Read,
                InstanceHolder033.Read, FieldReader51.Read, FieldReader52.Read, InstanceHolder0562.Read,
                InstanceHolder0452.Read, FieldReader53.Read, InstanceHolder052.Read, FieldReader54.Read,
                InstanceHolder049.Read, FieldReader55.Read, InstanceHolder036.Read, InstanceHolder0842.Read,
                InstanceHolder0682.Read, FieldReader56.Read, GroupTicket.Read, InstanceHolder014.Read,
                EaselTag.Read, FieldReader57.Read, RadishPin.Read, AnchorPin.Read,
                FieldReader58.Read, InstanceHolder050.Read, InstanceHolder0012.Read, InstanceHolder016.Read,
                InstanceHolder0282.Read, InstanceHolder1132.Read, FieldReader59.Read, InstanceHolder1072.Read,
                InstanceHolder020.Read, InstanceHolder0622.Read, FieldReader60.Read, InstanceHolder0602.Read,
                InstanceHolder0052.Read, InstanceHolder132.Read, JigSeal.Read, FieldReader61.Read,
                FieldReader62.Read, InstanceHolder082.Read, FieldReader63.Read, FieldReader64.Read,
                InstanceHolder035.Read, FieldReader65.Read, InstanceHolder055.Read, InstanceHolder1342.Read,
                FieldReader66.Read, ZincSeal.Read, FieldReader67.Read, InstanceHolder069.Read,
                FieldReader68.Read, FieldReader69.Read, RouteCoin.Read, InstanceHolder110.Read,
                InstanceHolder0272.Read, TagEmblem.Read, WaypointPlate.Read, FieldReader70.Read,
                InstanceHolder0552.Read, InstanceHolder023.Read, FieldReader71.Read, ValveToken.Read,
                UnitInsignia.Read, OutletChip.Read, FieldReader72.Read, FieldReader73.Read,
                FieldReader74.Read, InstanceHolder0062.Read, FieldReader75.Read
            };
            // Each pass calls one reader and stores its string, so readers run strictly in array
            // order.
            for (int n = 0; n < readers.Length; n++)
            {
                // Worked offsets: n = 0 reads the index at 60640, n = 1 at 60644, n = 2 at 60648.
                // If two offsets yield the same index, the later reader overwrites the earlier
                // string. An index outside the array throws IndexOutOfRangeException and stops the
                // method before any SQL runs.
                array2[IndexTable.Value(60640 + n * 4)] = readers[n](cinsertsql);
            }
            // The merge takes array2 after every reader has filled its slot. Slots that no reader
            // wrote still hold whatever new string[] put there (null).
            string result = string.Concat(array2);
            // string.Format places the joined fragments into InstallDataScript's placeholder.
            // Because result is passed as an argument, braces inside it are not read as format
            // items. The database call happens here, before the return value is worked out.
            DbHelperSQL.ExecuteSql(string.Format(InstallDataScript, result));
            // The result depends only on the length of the merged script, taken after
            // ToString() is called on it. If that length exceeds the value at offset 61468,
            // the value at 61476 is chosen, otherwise the value at 61472. The method returns true
            // when the chosen value is nonzero. This check runs after the script has already been
            // applied, so a false result does not undo it.
            return (result.ToString().Length > IndexTable.Value(61468) ? IndexTable.Value(61476) : IndexTable.Value(61472)) != 0;
        }
    }
}
