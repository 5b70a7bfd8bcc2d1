/*
 * Exercises the settings storage of ToolsClass.Database and the log writing of CommonTools.
 * Settings go first to the fixture's Access database, then to a MariaDB server named in an ini
 * file in the data folder. The MariaDB test needs a reachable server with a settings table. It
 * flips the static MariaDBActive and restores it, and deletes the ini, in its finally block.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using ToolsClass;
using Xunit;

namespace MeldaRix.Tests
{
    [Collection("App")]
    public class SettingsTests
    {
        [Fact]
        public void PracticeDatabaseStoresAMissingSettingsDefaultAndWritingOverwrites()
        {
            // The setting key is the staff number as two digits plus the name (7 and "Font" give
            // "07Font"). Reading a missing key returns the default and stores it.
            Assert.Equal("Arial", Database.LeesDBGegevens(7, "Font", "Arial"));
            Assert.Equal("Arial", AppFixture.Sql("SELECT MemoSysVal FROM Systeem WHERE SysOms=?", "07Font"));
            Assert.True(Database.SchrijfDBGegevens(7, "Font", "Verdana"));
            Assert.Equal("Verdana", Database.LeesDBGegevens(7, "Font", "Arial"));
            // After the write there is still exactly one row, so writing updates the row rather
            // than adding one.
            Assert.Equal(1L, Convert.ToInt64(AppFixture.Sql("SELECT COUNT(*) FROM Systeem WHERE SysOms=?", "07Font")));
        }

        [Fact]
        public void MariaDbSettingsInsertThenUpdateAndAMissingOneReadsEmpty()
        {
            string ini = AppFixture.Data + "ZENVOBEXSettings.ini";
            // No ini exists in the data folder yet, so loading must fail.
            Assert.False(Database.LoadMariaDBini());
            File.WriteAllText(ini, "[MariaDB]\r\nServer=127.0.0.1\r\nDatabase=meldarix\r\nPoort=3306\r\n");
            // A unique name keeps this run clear of rows left behind by earlier runs.
            string name = "Test" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(Database.LoadMariaDBini());
                Database.ConnectMaria();
                Database.MariaDBActive = true;
                Database.SchrijfDBGegevens(5, name, "eerste");
                Database.SchrijfDBGegevens(5, name, "tweede");
                Assert.Equal("tweede", Database.LeesDBGegevens(5, name, "standaard"));
                // Unlike the Access path, a missing MariaDB setting reads as empty instead of the
                // default.
                Assert.Equal("", Database.LeesDBGegevens(5, name + "x", "standaard"));
                // A read that fails, here on a missing table, leaves no connection open for the next.
                using (MySqlConnection other = (MySqlConnection)Database.MariaCon.Clone())
                {
                    // A separate cloned connection renames the table, so that only the read under
                    // test fails.
                    other.Open();
                    new MySqlCommand("RENAME TABLE settings TO settings_weg", other).ExecuteNonQuery();
                    Assert.ThrowsAny<MySqlException>(() => Database.LeesDBGegevens(5, name, "standaard"));
                    new MySqlCommand("RENAME TABLE settings_weg TO settings", other).ExecuteNonQuery();
                }
                Assert.Equal("tweede", Database.LeesDBGegevens(5, name, "standaard"));
                // Opening here would throw if the failed read had left MariaCon open.
                Database.MariaCon.Open();
                Assert.Equal(1L, Convert.ToInt64(new MySqlCommand("SELECT COUNT(*) FROM settings WHERE name=@name AND mw=@mw", Database.MariaCon) { Parameters = { new MySqlParameter("@name", name), new MySqlParameter("@mw", 5) } }.ExecuteScalar()));
                new MySqlCommand("DELETE FROM settings WHERE name=@name", Database.MariaCon) { Parameters = { new MySqlParameter("@name", name) } }.ExecuteNonQuery();
            }
            finally
            {
                // The null-conditional covers runs where the connection was never made.
                Database.MariaCon?.Close();
                Database.MariaDBActive = false;
                File.Delete(ini);
            }
        }

        [Fact]
        public void LogGainsOneTimestampedLineWithLineBreaksAsBars()
        {
            string log = AppFixture.Data + "test.log";
            Assert.True(CommonTools.WriteToLogstring(log, "een\r\ntwee"));
            Assert.True(CommonTools.WriteToLogstring(log, "drie"));
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(2, lines.Length);
            // Each call appends one line that starts with a [dd-MM-yyyy HH:mm:ss] stamp, with CRLF
            // written as " | ".
            Assert.Matches(@"^\[\d\d-\d\d-\d{4} \d\d:\d\d:\d\d\]een \| twee$", lines[0]);
            Assert.EndsWith("]drie", lines[1]);
        }
    }
}
