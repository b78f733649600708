/*
 * Extends ERPA8Top_99_0 without adding or overriding members, so every call resolves to the
 * inherited implementations.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using DBUtility;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Data.SQLite;
using Model;
using Model.JsonClass;


namespace DBUtility.PhoneInterface
{
    class ERPA8Top_99_2 : ERPA8Top_99_0
    {
        public ERPA8Top_99_2() : base() { }
    }
}
