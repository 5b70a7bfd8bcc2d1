using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MeldaRix;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeldaRix.Tests
{
    /// <summary>
    /// One data folder for all tests, since ToolsClass.Database builds its connection once: the
    /// registry points at it while the tests run, and its database is made from stubs/practice.sql.
    /// </summary>
    public class AppFixture : IDisposable
    {
        const string StartUp = @"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\ZENVOBEXWind!\StartUp";
        readonly object oldLokatie = Registry.GetValue(StartUp, "Lokatie", null);
        readonly object oldNaam = Registry.GetValue(StartUp, "BestandsNaam", null);
        public static readonly string Data = Path.Combine(Path.GetTempPath(), "meldarix-tests-" + Guid.NewGuid().ToString("N")) + "/";

        public AppFixture()
        {
            Directory.CreateDirectory(Data + "Special");
            Directory.CreateDirectory(Data + "Templates/Word");
            Registry.SetValue(StartUp, "Lokatie", Data);
            Registry.SetValue(StartUp, "BestandsNaam", "praktijk.mdb");
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ToolsClass.Database).TypeHandle);
            string schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(AppFixture).Assembly.Location), "practice.sql"));
            foreach (string statement in schema.Split(';').Select(s => string.Join("\n", s.Split('\n').Where(l => !l.StartsWith("--")))).Where(s => s.Trim() != ""))
                Sql(statement);
            Sql("INSERT INTO Patient VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", 42, "111222333", "Eva", "E.", "van", "Dam", "v", "Laan", "3a", "5678 CD", "Zwolle", "1985-03-07 00:00:00", "eva@example.org", "038-111", "06-222");
            Sql("INSERT INTO Tandarts VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", "7", "01010101", "02020202", "Praktijk Zuid", "Drs.", "P. de Boer", "Markt 9", "9999 ZZ", "Assen", "0592-1", "NL01", "NL02");
            Sql("INSERT INTO MedeW VALUES (?, ?, ?)", 3, "03030303", "K. Smit");
            Sql("INSERT INTO MedeW VALUES (?, ?, ?)", 4, " ", "L. Mol");
        }

        /// <summary>Runs one statement on the test database, with its values as parameters.</summary>
        public static object Sql(string statement, params object[] values)
        {
            using (OdbcConnection con = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + Data + "praktijk.mdb"))
            using (OdbcCommand cmd = new OdbcCommand(statement, con))
            {
                con.Open();
                foreach (object value in values) cmd.Parameters.AddWithValue("@p", value);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            if (oldLokatie != null) Registry.SetValue(StartUp, "Lokatie", oldLokatie);
            if (oldNaam != null) Registry.SetValue(StartUp, "BestandsNaam", oldNaam);
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// Starts the main form as the program does, and acts as its user: answers its dialogs and
    /// waits for its timers.
    /// </summary>
    public static class UI
    {
        /// <summary>
        /// Shows the form, so that its Load runs, then hands it the start's key=value arguments
        /// as the load hands the command line on.
        /// </summary>
        public static FormMain Start(params string[] arguments)
        {
            Office.WordOrEmail = "Word";
            FormMain form = new FormMain();
            form.Show();
            Call(form, "InputToDic", new object[] { new[] { "MeldaRix.exe" }.Concat(arguments).ToArray() });
            Call(form, "InitStuff");
            // The start sets the search box's text, so its timer refills the list once 400 ms later.
            Wait(() => false, 600);
            return form;
        }

        public static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static List<string> Items(FormMain form)
        {
            return Get<ListBox>(form, "lbTemplates").Items.Cast<string>().ToList();
        }

        public static void Select(FormMain form, string template)
        {
            ListBox list = Get<ListBox>(form, "lbTemplates");
            list.SelectedIndex = list.Items.IndexOf(template);
        }

        /// <summary>
        /// Answers the modal dialogs that the next action opens, one step each, in order. Each step
        /// gets the dialog; the texts of the dialogs met are collected in Seen.
        /// </summary>
        public static List<string> Answer(params Action<Form>[] steps)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            int next = 0;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || next >= steps.Length) return;
                seen.Add(Text(dialog));
                Action<Form> step = steps[next++];
                if (next == steps.Length) timer.Stop();
                step(dialog);
            };
            timer.Start();
            return seen;
        }

        /// <summary>A step that types the text, if any, into the dialog and clicks the button.</summary>
        public static Action<Form> Click(string button, string text = null)
        {
            return dialog =>
            {
                if (text != null) dialog.Controls.OfType<TextBox>().Single().Text = text;
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
        }

        /// <summary>The dialog's caption and its message, which Mono's message box paints itself.</summary>
        static string Text(Form dialog)
        {
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return dialog.Text + "|" + (message != null ? message.GetValue(dialog) : string.Join("|", dialog.Controls.OfType<Label>().Select(l => l.Text)));
        }

        /// <summary>
        /// Types into the box as the keyboard does: each key goes down, changes the text at the
        /// caret ('\b' is Backspace) and comes up.
        /// </summary>
        public static void Type(TextBox box, string keys)
        {
            foreach (char key in keys)
            {
                Keys code = key == '\b' ? Keys.Back : (Keys)char.ToUpper(key);
                Call(box, "OnKeyDown", new KeyEventArgs(code));
                if (key == '\b')
                    box.Text = box.Text.Substring(0, box.Text.Length - 1);
                else
                    box.SelectedText = key.ToString();
                Call(box, "OnKeyUp", new KeyEventArgs(code));
            }
        }

        /// <summary>Lets the form's timers and events run until the condition holds.</summary>
        public static bool Wait(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Runs the action and returns what it wrote to standard output.</summary>
        public static string Output(Action action)
        {
            TextWriter before = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(before); }
            return output.ToString();
        }

        /// <summary>A Word template's file.</summary>
        public static string Template(string name)
        {
            return AppFixture.Data + "Templates/Word/" + name + ".rtf";
        }
    }
}
