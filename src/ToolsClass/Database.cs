/*
 * Reads and writes named settings either in a MariaDB `settings` table or in an Access Systeem
 * table through ODBC, chosen by MariaDBActive. All state is static and shared, and each call
 * closes and reopens the connection it uses. The MariaDB path needs LoadMariaDBini and then
 * ConnectMaria first, because MariaCon stays null until ConnectMaria runs.
 */
using System;
using System.Data.Odbc;
using MySql.Data.MySqlClient;
using System.IO;
using MeldaRix;

namespace ToolsClass
{
    class Database
    {
        public static bool MariaDBActive = false;

        public static string MariaDBServer = "";
        public static string MariaDBdatabase = "";
        public static string MariaDBPoort = "";
        public static MySqlConnection MariaCon;
        
        /// <summary>
        /// Runs when the class is first used, reading the registry at that moment; the location and
        /// file name are joined directly.
        /// </summary>
        public static OdbcConnection AccessCon = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + CommonTools.MDBLocatie() + CommonTools.MDBNaam());
        /// <summary>
        /// A single command object is shared by the Access methods. Parameters are cleared before
        /// each use, because the positional "?" placeholders are matched in the order the
        /// parameters are added.
        /// </summary>
        public static OdbcCommand Accesscmd = new OdbcCommand();

        public static string ConnectMaria()
        {
            string strCon;

            // Built from the three fields that LoadMariaDBini fills, so that call must come first.
            strCon = "SERVER=" + MariaDBServer + ";DATABASE=" + MariaDBdatabase + ";UID=root; PORT=" + MariaDBPoort + "; PASSWORD=YOUR_PASSWORD;SslMode=none;";

            MariaCon = new MySqlConnection(strCon);
           

            // Only creates the connection object without opening it, and always returns "".
            return "";
        }

        /// <summary>
        /// Returns false if the settings file is missing or reading it throws; otherwise it fills
        /// the server fields.
        /// </summary>
        public static Boolean LoadMariaDBini()
        {
            if (!File.Exists(CommonTools.MDBLocatie() + "ZENVOBEXSettings.ini")) { return false; }
            try
            {
                IniFile MyIni = new IniFile(CommonTools.MDBLocatie() + "ZENVOBEXSettings.ini");
                MariaDBServer = MyIni.Read("Server", "MariaDB");
                MariaDBdatabase = MyIni.Read("Database", "MariaDB");
                MariaDBPoort = MyIni.Read("Poort", "MariaDB");

            }
            catch (Exception)
            {
                return false;
            }
            

            return true;
        }

        /// <summary>
        /// The Access key is the two-digit TaID plus Naam: TaID 3 with "Printer" gives "03Printer",
        /// and TaID 123 gives "123Printer". A missing row is inserted with Default, which is then
        /// returned. The MariaDB branch passes no Default, so there a missing row gives "" and
        /// nothing is inserted.
        /// </summary>
        public static string LeesDBGegevens(int TaID, string Naam, string Default = "")
        {
            string result = "";
            if (MariaDBActive) return MariaLeesDBGegevens(TaID, Naam);
            // Closing first keeps Open from throwing on a connection left open.
            AccessCon.Close();
            AccessCon.Open();
            Accesscmd.Connection = AccessCon;
            Accesscmd.CommandText = "SELECT MemoSysVal FROM Systeem where SysOms=?";
            Accesscmd.Parameters.Clear();
            Accesscmd.Parameters.AddWithValue("@SysOms", TaID.ToString("d2") + Naam);
            OdbcDataReader dr = Accesscmd.ExecuteReader();
            if (dr.HasRows) { dr.Read(); result = dr["MemoSysVal"].ToString(); }
            else
            {
                // The SELECT reader is still open, so the connection is reset before the INSERT.
                AccessCon.Close();
                AccessCon.Open();
                Accesscmd.CommandText = "INSERT INTO `Systeem` (SysOms, MemoSysVal) VALUES(?, ?)";
                Accesscmd.Parameters.Clear();
                Accesscmd.Parameters.AddWithValue("@SysOms", TaID.ToString("d2") + Naam);
                Accesscmd.Parameters.AddWithValue("@MemoSysVal", Default ?? "");
                Accesscmd.ExecuteNonQuery();
                result = Default;
            }
            dr.Close();
            AccessCon.Close();
            return result;
        }
        /// <summary>
        /// Rows also match on mw equal to TaID and on pc, which both callers leave as "".
        /// </summary>
        private static string MariaLeesDBGegevens(int TaID, string Naam, string Default = "", string pc = "")
        {
            string result = "";
            // As with Access, closing first means that a call which failed earlier leaves no open
            // connection behind.
            MariaCon.Close();
            MariaCon.Open();
            string query = "SELECT value FROM `settings`  where name=@name AND mw=@mw AND pc=@pc";

            MySqlCommand cmd = new MySqlCommand(query, MariaCon);
            cmd.Parameters.AddWithValue("@name", Naam ?? "");
            cmd.Parameters.AddWithValue("@mw", TaID);
            cmd.Parameters.AddWithValue("@pc", pc ?? "");
            MySqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows) { dr.Read(); result = dr["value"].ToString(); }
            else
            {
                result = Default;
            }
            dr.Close();
            MariaCon.Close();

            return result;
        }

        /// <summary>
        /// The first step reads with Waarde as the default, which inserts the row if it is missing,
        /// so the UPDATE always finds a row. The method returns true or throws.
        /// </summary>
        public static Boolean SchrijfDBGegevens(int TaID, string Naam, string Waarde)
        {
            if (MariaDBActive) return MariaSchrijfDBGegevens(TaID, Naam, Waarde);
            AccessCon.Close();
            AccessCon.Open();
            LeesDBGegevens(TaID, Naam, Waarde);
            AccessCon.Close();
            AccessCon.Open();
            Accesscmd.CommandText = "UPDATE systeem SET MemoSysVal=? WHERE SysOms=?";
            Accesscmd.Parameters.Clear();
            Accesscmd.Parameters.AddWithValue("@MemoSysVal", Waarde ?? "");
            // Added in placeholder order: value first, then key.
            Accesscmd.Parameters.AddWithValue("@SysOms", TaID.ToString("d2") + Naam);
            Accesscmd.ExecuteNonQuery();
            AccessCon.Close();


            return true;
        }
        /// <summary>
        /// A SELECT picks UPDATE or INSERT. The reader is closed and the connection reopened before
        /// the second command runs.
        /// </summary>
        private static Boolean MariaSchrijfDBGegevens(int TaID, string Naam, string waarde, string pc = "")
        {
            MariaCon.Close();
            MariaCon.Open();
            string query = "SELECT value FROM `settings`  where name=@name AND mw=@mw AND pc=@pc";


            MySqlCommand cmd = new MySqlCommand(query, MariaCon);
            cmd.Parameters.AddWithValue("@name", Naam ?? "");
            cmd.Parameters.AddWithValue("@mw", TaID);
            cmd.Parameters.AddWithValue("@pc", pc ?? "");
            MySqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows) { query = "UPDATE `settings` SET value=@value WHERE name=@name AND mw=@mw AND pc=@pc;"; }
            else
            {
                query = "INSERT INTO `settings` (name,value,mw,pc)  VALUES(@name,@value,@mw,@pc);";
            }

            dr.Close();
            MariaCon.Close();
            MariaCon.Open();
            cmd = new MySqlCommand(query, MariaCon);
            cmd.Parameters.AddWithValue("@name", Naam ?? "");
            cmd.Parameters.AddWithValue("@value", waarde ?? "");
            cmd.Parameters.AddWithValue("@mw", TaID);
            cmd.Parameters.AddWithValue("@pc", pc ?? "");
            cmd.ExecuteNonQuery();
            MariaCon.Close();
            return true;
        }
    }
}
