using System;

namespace Model.JsonClass
{
    public class SignDataListObject
    {
        public string Downstate { get; set; }
        public string DataID { get; set; }
        public string Counter { get; set; }
        public string TimeLabel { get; set; }
        public string Events { get; set; }
        public string Etype { get; set; }
        public string SignData { get; set; }
        public string CDate { get; set; }
        public string TimeType { get; set; }

        /// <summary>
        /// One sign record as text for the request log: data id, time label and the coordinates, ended by ';'.
        /// </summary>
        public string SaveSignData()
        {
            return string.Concat(DataID, ",", TimeLabel, ",", SignData, ";");
        }
    }
}
