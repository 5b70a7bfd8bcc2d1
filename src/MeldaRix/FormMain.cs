/*
 * Lists document templates from a folder under the database location, shows a read-only preview of
 * the selected one, and lets the user create, rename, duplicate, delete, edit and generate
 * documents from them. On load, command line arguments of the form KEY=value go into dparameters.
 * The template folders are then ensured, default templates are copied in, sdTempl and the list box
 * are filled, and the placeholder table sdVariabelen is built and, when a patient or dentist id
 * was passed, filled from the database. sdTempl maps each name shown in the list to its full file
 * name, and every action uses it to find the file's extension. Two timers delay work: one filters
 * the list 400 ms after typing stops, the other loads the preview 1500 ms after a selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.Odbc;

namespace MeldaRix
{

    public partial class FormMain : Form
    {
        /// <summary>
        /// Command line parameters, with keys upper-cased by InputToDic; for example "patid=42" is
        /// stored as key "PATID" with value "42". InitStuff and templateDubbelklik read it. It is
        /// public and static, so it is reachable without an instance of this form.
        /// </summary>
        public static Dictionary<string, string> dparameters = new Dictionary<string, string>();
        /// <summary>
        /// Placeholder table keyed by a short name such as "pat.naam". FillVar creates every entry
        /// with an empty ReplaceWith and VulVarMetDatabase sets the values. FillVar must run first,
        /// because VulVarMetDatabase uses the indexer, which throws KeyNotFoundException for a key
        /// that was never added.
        /// </summary>
        public static Dictionary<string, cVariabelen> sdVariabelen = new Dictionary<string, cVariabelen>();
        /// <summary>
        /// One placeholder entry: ReplaceName holds the token text, such as "&lt;pat.naam&gt;", and
        /// ReplaceWith holds the value found for it; FillVar sets Table to "patient" or "tandarts"
        /// and sets FieldName on only a few entries.
        /// </summary>
        public class cVariabelen
        {

            public string ReplaceName = "";
            public string Table = "";
            public string FieldName = "";
            public string ReplaceWith = "";
        }

        /// <summary>
        /// Key is the file name without extension, value is the full file name, for example ".Pat.
        /// Standaard" to ".Pat. Standaard.rtf". Being sorted by key, it makes Filllb list the
        /// templates in key order.
        /// </summary>
        SortedDictionary<string, string> sdTempl = new SortedDictionary<string, string>();
        public FormMain()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Arguments are parsed before InitStuff because InitStuff reads WORDOREMAIL, PATID, TAID
        /// and BEHID from dparameters. The Office check runs only after all setup has finished, and
        /// a failed check ends the application.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            string[] arguments = Environment.GetCommandLineArgs();
            InputToDic(arguments);
            InitStuff();
            if (!CommonTools.IsOfficeInstalled())
            {
                MessageBox.Show( "Microsoft Office lijkt niet te zijn geinstalleerd.", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (Application.MessageLoop)
                {
                    // WinForms app
                    Application.Exit();
                }
                else
                {
                    // Console app
                    Environment.Exit(1);
                }
            }

        }

        /// <summary>
        /// Starts at index 1 because the first element from Environment.GetCommandLineArgs is the
        /// program itself. Arguments without '=' are skipped. The part before '=' becomes the
        /// upper-cased key and the second '='-separated field becomes the value. A key given twice
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void InputToDic(string[] arguments)
        {
            dparameters.Clear();

            for (int iargs = 1; iargs < arguments.Count(); iargs++)
            {

                if(arguments[iargs].IndexOf('=') > -1) {

                    string key = CommonTools.GetCSVValue(arguments[iargs], 1, '=').ToUpper();
                        string value = CommonTools.GetCSVValue(arguments[iargs], 2, '=');
                        dparameters.Add(key,value);
                    
                }

                
            }
        }
        /// <summary>
        /// Shows the grey "Zoeken" hint in the search box, ensures the Templates, Templates\Word
        /// and Templates\Email folders exist, then loads templates and placeholders and, if ids
        /// were passed, fills the placeholders from the database.
        /// </summary>
        private void InitStuff()
        {
         
            tbSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            tbSearch.Text = "Zoeken";
            tbSearch.SelectionStart = 0;
            this.ActiveControl = tbSearch;
           
            string LocatieMdb = CommonTools.MDBLocatie();
            // Application.Exit only asks the application to close, so the return is what stops the
            // remaining setup from running against a folder that cannot be reached.
            if(!Directory.Exists(LocatieMdb))
            {
                MessageBox.Show("Databaselocatie '" + CommonTools.MDBLocatie() + "' is niet te benaderen.");
                Application.Exit();
                return;
            }
            
            if (!Directory.Exists(LocatieMdb + "Templates"))
                Directory.CreateDirectory(LocatieMdb + "Templates");
            
            if (!Directory.Exists(LocatieMdb + "Templates\\Word"))
                Directory.CreateDirectory(LocatieMdb + "Templates\\Word");

            if (!Directory.Exists(LocatieMdb + "Templates\\Email"))
                Directory.CreateDirectory(LocatieMdb + "Templates\\Email");
            // WORDOREMAIL picks the subfolder that every template path below uses, so it has to be
            // set before CopyStandaardTemp and getTemplates run.
            if (dparameters.ContainsKey("WORDOREMAIL"))
                Office.WordOrEmail = dparameters["WORDOREMAIL"];
            // Defaults are copied before listing so that they appear in the list, and FillVar runs
            // before VulVarMetDatabase so that all the keys it writes already exist.
            CopyStandaardTemp();
            getTemplates();
            FillVar();

            // int.Parse throws FormatException when one of these parameters holds text that is not
            // a number.
            int patid = 0;
            int taid = 0;
            int behid = 0;
            if (dparameters.ContainsKey("PATID"))
                patid = int.Parse(dparameters["PATID"]);

            if (dparameters.ContainsKey("TAID"))
                taid = int.Parse(dparameters["TAID"]);

            if (dparameters.ContainsKey("BEHID"))
                behid = int.Parse(dparameters["BEHID"]);

            // Database values are loaded only when a patient or dentist id is nonzero. A BEHID on
            // its own does not trigger the lookup.
            if (patid != 0 | taid != 0 )
                VulVarMetDatabase(patid, taid, behid);

        }

        /// <summary>
        /// Copies up to four default templates from the executable's folder. Each is copied only
        /// when the destination is missing and the source exists, so a copy the user has edited is
        /// never overwritten. The source prefix picks the folder, and the target name keeps the
        /// leading dot: "Word.Pat. Standaard.rtf" becomes "Templates\Word\.Pat. Standaard.rtf".
        /// </summary>
        private void CopyStandaardTemp()
        {
	        string hmlocatie = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            
            if (!File.Exists(CommonTools.MDBLocatie() + "\\Templates\\Word\\.Pat. Standaard.rtf") && File.Exists(hmlocatie + "\\Word.Pat. Standaard.rtf"))
			    File.Copy(hmlocatie + "\\Word.Pat. Standaard.rtf", CommonTools.MDBLocatie() + "\\Templates\\Word\\.Pat. Standaard.rtf");
            
            if (!File.Exists(CommonTools.MDBLocatie() + "\\Templates\\Word\\.Rel. Standaard.rtf") && File.Exists(hmlocatie + "\\Word.Rel. Standaard.rtf"))
			    File.Copy(hmlocatie + "\\Word.Rel. Standaard.rtf", CommonTools.MDBLocatie() + "\\Templates\\Word\\.Rel. Standaard.rtf");
            
            if (!File.Exists(CommonTools.MDBLocatie() + "\\Templates\\Email\\.Pat. Standaard.rtf") && File.Exists(hmlocatie + "\\Email.Pat. Standaard.rtf"))
			    File.Copy(hmlocatie + "\\Email.Pat. Standaard.rtf", CommonTools.MDBLocatie() + "\\Templates\\Email\\.Pat. Standaard.rtf");
            
            if (!File.Exists(CommonTools.MDBLocatie() + "\\Templates\\Email\\.Rel. Standaard.rtf") && File.Exists(hmlocatie + "\\Email.Rel. Standaard.rtf"))
			    File.Copy(hmlocatie + "\\Email.Rel. Standaard.rtf", CommonTools.MDBLocatie() + "\\Templates\\Email\\.Rel. Standaard.rtf");
            
        }

        /// <summary>
        /// Rebuilds sdTempl from the folder for the current WordOrEmail value, then refreshes the
        /// list. Files whose names start with "~" and PDF files are skipped. When two files share a
        /// base name, such as "brief.rtf" and "brief.docx", only the first one GetFiles returns is
        /// kept.
        /// </summary>
        private void getTemplates()
        {
            sdTempl.Clear();
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail;
            DirectoryInfo directoryInfo = new DirectoryInfo(directoryName);
            foreach (FileInfo fileInfo in directoryInfo.GetFiles("*"))
                if (fileInfo.Name.Substring(0, 1) != "~" && Path.GetExtension(fileInfo.Name).ToUpper() != ".PDF" && !sdTempl.ContainsKey(Path.GetFileNameWithoutExtension(fileInfo.Name)))
                    sdTempl.Add(Path.GetFileNameWithoutExtension(fileInfo.Name), fileInfo.Name);
            Filllb();
        }
        /// <summary>
        /// Sets ReplaceWith for the date and for the patient, dentist and optional staff member
        /// fields. The date uses "dd-MM-yyyy", so day 7 of month 3 gives "07-03-" followed by the
        /// four-digit year.
        /// </summary>
        private void VulVarMetDatabase(int patid, int taid, int behid)
        {

            sdVariabelen["div.Datum"].ReplaceWith = DateTime.Now.ToString("dd-MM-yyyy");
               
            // Uses the shared connection and command from ToolsClass.Database. The connection is
            // closed before it is opened, so one left open elsewhere is reset and not opened
            // twice.
            ToolsClass.Database.AccessCon.Close();
            ToolsClass.Database.AccessCon.Open();
            ToolsClass.Database.Accesscmd.Connection = ToolsClass.Database.AccessCon;
            ToolsClass.Database.Accesscmd.CommandText = "SELECT * FROM Patient where Unieknr=" + patid.ToString();
            OdbcDataReader odr = ToolsClass.Database.Accesscmd.ExecuteReader();
            // Patient fields are set only when the query returns rows. Otherwise they keep the
            // empty values set by FillVar.
            if (odr.HasRows)
            {
                sdVariabelen["pat.ID"].ReplaceWith = odr["unieknr"].ToString();
                sdVariabelen["pat.BSN"].ReplaceWith = odr["BSN"].ToString();
                sdVariabelen["pat.voornaam"].ReplaceWith = odr["voornaam"].ToString();
                sdVariabelen["pat.voorletters"].ReplaceWith = odr["voorlet"].ToString();
                // Joins prefix and surname with a space: "van" and "Dijk" give "van Dijk", and an
                // empty prefix leaves a leading space.
                sdVariabelen["pat.naam"].ReplaceWith = odr["voorvoeg"].ToString() + " " + odr["achtnaam"].ToString();
                // Only "M" or "m" in MofV gives "heer" and "de heer". Any other value, including
                // an empty one, gives "mevrouw" for both entries.
                sdVariabelen["pat.heer/mevrouw"].ReplaceWith = odr["MofV"].ToString().ToUpper() == "M" ? "heer" : "mevrouw";
                sdVariabelen["pat.de heer/mevrouw"].ReplaceWith = odr["MofV"].ToString().ToUpper() == "M" ? "de heer" : "mevrouw";
            sdVariabelen["pat.straat huisnr"].ReplaceWith = odr["straat"].ToString() + " " + odr["huisnr"].ToString();
                sdVariabelen["pat.postcode"].ReplaceWith = odr["postkd"].ToString();
                sdVariabelen["pat.plaats"].ReplaceWith = odr["plaats"].ToString();
                // Reorders the date, read as year-month-day, to day-month-year. For example,
                // "1985-03-07 00:00:00" becomes "07-03-1985". An empty birth date stays empty.
                string gebdat = odr["gebdat"] is DateTime date ? date.ToString("yyyy-MM-dd") : odr["gebdat"].ToString();
                sdVariabelen["pat.geb.datum"].ReplaceWith = gebdat.Length < 10 ? "" : gebdat.Substring(8, 2) + "-" + gebdat.Substring(5, 2) + "-" + gebdat.Substring(0, 4);
                sdVariabelen["pat.e-mail"].ReplaceWith = odr["Email"].ToString();
                sdVariabelen["pat.tel1"].ReplaceWith = odr["telnr"].ToString();
                sdVariabelen["pat.tel2"].ReplaceWith = odr["telnr2"].ToString();
            }
            odr.Close();


            ToolsClass.Database.Accesscmd.Connection = ToolsClass.Database.AccessCon;
            // The dentist number is matched as quoted text, so taid 3 becomes TNummer='3', while
            // the patient number above is matched as a bare number.
            ToolsClass.Database.Accesscmd.CommandText = "SELECT * FROM Tandarts where TNummer='" + taid.ToString() + "'";
            odr = ToolsClass.Database.Accesscmd.ExecuteReader();
            if (odr.HasRows)
            {
                sdVariabelen["ta.persoonlijke AGB"].ReplaceWith = odr["AGB"].ToString();
                sdVariabelen["ta.praktijk AGB"].ReplaceWith = odr["PraktCode"].ToString();
                sdVariabelen["ta.praktijknaam"].ReplaceWith = odr["TNaam"].ToString();
                sdVariabelen["ta.pr. titulatuur"].ReplaceWith = odr["TTitul"].ToString();
                sdVariabelen["ta.persoonlijke naam"].ReplaceWith = odr["Persnaam"].ToString();
                sdVariabelen["ta.straat huisnr"].ReplaceWith = odr["TAdres"].ToString();
                sdVariabelen["ta.postcode"].ReplaceWith = odr["TPostkd"].ToString();
                sdVariabelen["ta.plaats"].ReplaceWith = odr["TPlaats"].ToString();
                sdVariabelen["ta.tel1"].ReplaceWith = odr["TTelef"].ToString();
                sdVariabelen["ta.bank1"].ReplaceWith = odr["TBanknr"].ToString();
                sdVariabelen["ta.bank2"].ReplaceWith = odr["TGironr"].ToString();
            }
            odr.Close();

            // A BEHID above 10 selects a staff row with VolgNr equal to BEHID minus 10, so 13
            // looks up VolgNr 3. This runs after the dentist query so that its values override the
            // dentist's: the personal name always, and the personal AGB only when the staff value
            // is not blank.
            if (behid > 10)
            {
                int mw = behid - 10;
                ToolsClass.Database.Accesscmd.CommandText = "SELECT * FROM MedeW where VolgNr=" + mw.ToString();
                ToolsClass.Database.Accesscmd.Connection = ToolsClass.Database.AccessCon;
                odr = ToolsClass.Database.Accesscmd.ExecuteReader();
                if (odr.HasRows)
                {
                    string agb = odr["PersAGB"].ToString();
                    if (agb.Trim() != "") sdVariabelen["ta.persoonlijke AGB"].ReplaceWith = agb;
                    sdVariabelen["ta.persoonlijke naam"].ReplaceWith = odr["MwNaam"].ToString();
                }
                odr.Close();

            }

            ToolsClass.Database.AccessCon.Close();
        }

        /// <summary>
        /// Clears the table first, so a repeated call does not make Add throw on existing keys.
        /// Every entry starts with an empty ReplaceWith. Some keys differ from their tokens, for
        /// example key "pat.geb.datum" has token "&lt;pat.gebdat&gt;" and key "ta.persoonlijke AGB"
        /// has "&lt;ta.persAGB&gt;", so lookups use the key while template text carries
        /// ReplaceName.
        /// </summary>
        private void FillVar()
        {
            sdVariabelen.Clear();
            sdVariabelen.Add("div.Datum", new cVariabelen() { ReplaceName = "<div.Datum>", Table = "", FieldName = "", ReplaceWith = "" });

            sdVariabelen.Add("pat.ID", new cVariabelen() { ReplaceName = "<pat.ID>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.BSN", new cVariabelen() { ReplaceName = "<pat.BSN>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.naam", new cVariabelen() { ReplaceName = "<pat.naam>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.voorletters", new cVariabelen() { ReplaceName = "<pat.voorletters>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.voornaam", new cVariabelen() { ReplaceName = "<pat.voornaam>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.geb.datum", new cVariabelen() { ReplaceName = "<pat.gebdat>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.postcode", new cVariabelen() { ReplaceName = "<pat.postcode>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.straat huisnr", new cVariabelen() { ReplaceName = "<pat.straat huisnr>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.plaats", new cVariabelen() { ReplaceName = "<pat.plaats>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.e-mail", new cVariabelen() { ReplaceName = "<pat.e-mail>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.tel1", new cVariabelen() { ReplaceName = "<pat.tel1>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.tel2", new cVariabelen() { ReplaceName = "<pat.tel2>", Table = "patient", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("pat.heer/mevrouw", new cVariabelen() { ReplaceName = "<pat.heer/mevrouw>", Table = "patient", FieldName = "", ReplaceWith = ""});
            sdVariabelen.Add("pat.de heer/mevrouw", new cVariabelen() { ReplaceName = "<de pat.heer/mevrouw>", Table = "patient", FieldName = "", ReplaceWith = "" });

            sdVariabelen.Add("ta.persoonlijke AGB", new cVariabelen() { ReplaceName = "<ta.persAGB>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.praktijk AGB", new cVariabelen() { ReplaceName = "<ta.prakAGB>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.praktijknaam", new cVariabelen() { ReplaceName = "<ta.praktijknaam>", Table = "tandarts", FieldName = "TNaam", ReplaceWith = "" });
            sdVariabelen.Add("ta.pr. titulatuur", new cVariabelen() { ReplaceName = "<ta.titulatuur>", Table = "tandarts", FieldName = "TTitul", ReplaceWith = "" });
            sdVariabelen.Add("ta.persoonlijke naam", new cVariabelen() { ReplaceName = "<ta.pers. naam>", Table = "tandarts", FieldName = "Persnaam", ReplaceWith = "" });
            sdVariabelen.Add("ta.straat huisnr", new cVariabelen() { ReplaceName = "<ta.straat huisnr>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.postcode", new cVariabelen() { ReplaceName = "<ta.postcode>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.plaats", new cVariabelen() { ReplaceName = "<ta.plaats>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.tel1", new cVariabelen() { ReplaceName = "<ta.tel1>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.bank1", new cVariabelen() { ReplaceName = "<ta.bank1>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
            sdVariabelen.Add("ta.bank2", new cVariabelen() { ReplaceName = "<ta.bank2>", Table = "tandarts", FieldName = "", ReplaceWith = "" });
        }

        /// <summary>
        /// Clears the preview and the list, which also drops the selection, then adds every sdTempl
        /// key that matches the search. The "Zoeken" hint or an empty box shows all templates.
        /// Otherwise a key matches when it contains the text, ignoring case, so "pat" matches
        /// ".Pat. Standaard".
        /// </summary>
        private void Filllb()
        {
            richTextBox1.Clear();
            lbTemplates.Items.Clear();
            foreach (KeyValuePair<string, string> item in sdTempl)
            {
                if (tbSearch.Text == "Zoeken" | tbSearch.Text == "" | item.Key.IndexOf(tbSearch.Text, StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    lbTemplates.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// Stops the timer first, so the filter runs once per pause in typing and not on every
        /// later tick.
        /// </summary>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            timerSearch.Stop();
            Filllb();
        }

        /// <summary>
        /// Stopping and starting restarts the 400 ms countdown, so each keystroke pushes the
        /// filtering back. Setting the hint text from code also raises this event.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            timerSearch.Stop();
            timerSearch.Start();

        }

        /// <summary>
        /// Clicking the hint puts the caret at the start, so the hint does not end up half selected
        /// before KeyDown clears it.
        /// </summary>
        private void tbSearch_Click(object sender, EventArgs e)
        {
            if (tbSearch.Text == "Zoeken")
            {
                tbSearch.Select(0, 0);
            }
        }

        /// <summary>
        /// Once the box is emptied, the grey "Zoeken" hint comes back, which Filllb treats as
        /// showing everything.
        /// </summary>
        private void tbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (tbSearch.Text == "")
            {
                tbSearch.ForeColor = System.Drawing.SystemColors.GrayText;
                tbSearch.Text = "Zoeken";
                tbSearch.SelectionStart = 0;
            }
        }

        /// <summary>
        /// KeyDown runs before the character is inserted, so the first typed character replaces the
        /// hint. A key that inserts nothing, such as an arrow key, clears the hint here and KeyUp
        /// then restores it.
        /// </summary>
        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (tbSearch.Text == "Zoeken")
            {
                tbSearch.Text = "";
                tbSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        /// <summary>
        /// Asks for a name and stops on Cancel or an empty name. New templates always get the
        /// ".rtf" extension. getTemplates must run before EditSjabloon, because EditSjabloon looks
        /// the new name up in sdTempl.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            string naam = "";
            string ext = ".rtf";
            string LocatieTemplates = CommonTools.MDBLocatie() + "Templates\\";
            if (CommonTools.InputBox("Nieuw template", "Naam :", ref naam) == DialogResult.Cancel | naam == "")
                return;
            if (File.Exists(LocatieTemplates + Office.WordOrEmail + "\\" + naam + ext))
            {
                MessageBox.Show("Template bestaat al!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Office.CreateDocument(LocatieTemplates + Office.WordOrEmail + "\\" + naam + ext);
            getTemplates();
            EditSjabloon(naam);


        }
        /// <summary>
        /// Renames the selected template and keeps its extension. It refuses when the file is
        /// locked, and stops when the dialog is cancelled, the name is empty or unchanged, or a
        /// file with the new name already exists. After File.Move the list is reloaded so that
        /// sdTempl matches the folder.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string oldName = Name;
            string Ext = Path.GetExtension(sdTempl[lbTemplates.Text]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";
            if (CommonTools.IsFileLocked(directoryName + oldName + Ext))
            {
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (CommonTools.InputBox("Hernoem template", "Naam :", ref Name) == DialogResult.Cancel | Name == oldName | Name == "")
                    return;
                if (File.Exists(directoryName + Name + Ext))
                {
                    MessageBox.Show("Template bestaat al!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                File.Move(directoryName + oldName + Ext, directoryName + Name + Ext);
                getTemplates();
            }
        }

        private void EditTemplate()
        {
            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string Ext = Path.GetExtension(sdTempl[lbTemplates.Text]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";
            if (CommonTools.IsFileLocked(directoryName + Name + Ext))
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        
        /// <summary>
        /// Duplicates the selected template under a new name with the same extension, using the
        /// same checks as renaming. The list is reloaded before EditSjabloon so that the copy's key
        /// exists, and then the copy is opened for editing.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {

            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string oldName = Name;
            string Ext = Path.GetExtension(sdTempl[lbTemplates.Text]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";
            if (CommonTools.IsFileLocked(directoryName + oldName + Ext))
            {
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (CommonTools.InputBox("Dupliceer template", "Naam :", ref Name) == DialogResult.Cancel | Name == oldName | Name == "")
                    return;
                if (File.Exists(directoryName + Name + Ext))
                {
                    MessageBox.Show("Template bestaat al!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                File.Copy(directoryName + oldName + Ext, directoryName + Name + Ext);
                getTemplates();
                EditSjabloon(Name);
            }

        }

        /// <summary>
        /// Deletes the selected template only if it is not locked and the user answers Yes, then
        /// reloads the list.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {

            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string Ext = Path.GetExtension(sdTempl[lbTemplates.Text]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";

            if (CommonTools.IsFileLocked(directoryName + Name + Ext))
            {
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show("Template " + Name + " verwijderen?", "Waarschuwing", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    File.Delete(directoryName + Name + Ext);
                    getTemplates();
                }


            }


        }

        private void lbTemplates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            templateDubbelklik();
            
        }
        /// <summary>
        /// Used by double-click in the list and in the preview. With no selection, a list holding
        /// exactly one item, for example after a narrow search, gets that item selected. Otherwise
        /// nothing happens.
        /// </summary>
        private void templateDubbelklik()
        {
            if (lbTemplates.SelectedIndex == -1)
            {
                if (lbTemplates.Items.Count == 1)
                    lbTemplates.SelectedIndex = 0;
                else
                  return;
            }

            string Name = lbTemplates.Text;
            string documentName = Name;
            string Ext = Path.GetExtension(sdTempl[Name]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";
            
            if (CommonTools.IsFileLocked(directoryName + Name + Ext))
            {
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            } 
                // The patient number is left-padded with zeros to at least five characters, so
                // "42" becomes "00042". Longer values stay as they are, and without PATID "00000"
                // is used.
                string pat = "00000";
                this.Cursor = Cursors.WaitCursor;
                if (dparameters.ContainsKey("PATID"))
                {
                    pat = dparameters["PATID"];
                    while (pat.Length < 5)
                    {
                        pat = "0" + pat;

                }

            }
                // Email output goes to Special\<pat>-<name><ext> and hides this form. Word output
                // first asks for a document name, and Cancel stops there.
                if (Office.WordOrEmail.ToLower() == "email")
                {
                    this.Visible = false;
                    Office.GenerateEmailFromSjabloon(directoryName + Name + Ext, CommonTools.MDBLocatie() + "Special\\" + pat + "-" + documentName + Ext, true);
                }
                else
                {
                    if (CommonTools.InputBox("Nieuw document uit template", "Naam :", ref documentName) == DialogResult.Cancel)
                        return;
                    // Adds a number to avoid overwriting: if "00042-Brief.rtf" exists it tries
                    // "00042-Brief2.rtf", then "00042-Brief3.rtf", so the first suffix used is 2.
                    int ii = 1;
                    string nr = "";
                    while (File.Exists(CommonTools.MDBLocatie() + "Special\\" + pat + "-" + documentName + nr + Ext))
                    {
                         ii++;
                         nr = ii.ToString();
                    }


                    Office.GenerateWordFromSjabloon(directoryName + Name + Ext, CommonTools.MDBLocatie() + "Special\\" + pat + "-" + documentName + nr + Ext, true);
                }
                

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starting a timer that is already running does not restart it. The preview therefore
        /// loads 1500 ms after the first of several quick selection changes and shows whichever
        /// item is selected at that moment.
        /// </summary>
        private void lbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbTemplates.SelectedIndex != -1)
                timerPreview.Start();
        }

        /// <summary>
        /// Opens the selected template for editing unless its file is locked.
        /// </summary>
        private void btnWijzig_Click(object sender, EventArgs e)
        {

            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string Ext = Path.GetExtension(sdTempl[Name]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";
            if (CommonTools.IsFileLocked(directoryName + Name + Ext))
                MessageBox.Show("Template is in gebruik!", "Mislukt ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                EditSjabloon(lbTemplates.Text);
        }

        /// <summary>
        /// NameSjabloon must be a key in sdTempl. The document opens in Office, then this form
        /// hides while frmSjabloonVar is shown modally. When that dialog closes, the preview timer
        /// is started so the edited file is shown again, and the form becomes visible.
        /// </summary>
        private void EditSjabloon(string NameSjabloon)
        {
            string Ext = Path.GetExtension(sdTempl[NameSjabloon]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";

            this.Cursor = Cursors.WaitCursor;
            Office.EditSjabloonDocument(directoryName + NameSjabloon + Ext);
            frmSjabloonVar formSjabloonVar = new frmSjabloonVar();
            this.Visible = false;
            this.Cursor = Cursors.Default;
            formSjabloonVar.ShowDialog();
            timerPreview.Start();
            this.Visible = true;

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops the timer so that each start gives one preview. A locked file gets a centred 12 pt
        /// notice appended below blank lines, using the font family of the current selection.
        /// Otherwise RichTextBox.LoadFile(string) reads the file as RTF, replacing the box's
        /// content, and throws ArgumentException when the file is not valid RTF.
        /// </summary>
        private void timerPreview_Tick(object sender, EventArgs e)
        {
            timerPreview.Stop();
            if (lbTemplates.SelectedIndex == -1)
                return;
            string Name = lbTemplates.Text;
            string Ext = Path.GetExtension(sdTempl[Name]);
            string directoryName = CommonTools.MDBLocatie() + "Templates\\" + Office.WordOrEmail + "\\";

            if (CommonTools.IsFileLocked(directoryName + Name + Ext))
            {
                richTextBox1.AppendText("\r\n");
                richTextBox1.AppendText("\r\n");
                richTextBox1.AppendText("\r\n");
                richTextBox1.AppendText("Template is in gebruik, voorbeeld is niet mogelijk.");
                System.Drawing.Font oldFont = richTextBox1.SelectionFont;
                richTextBox1.SelectAll();
                richTextBox1.SelectionAlignment = HorizontalAlignment.Center;
                richTextBox1.Font = new System.Drawing.Font(oldFont.FontFamily, 12, System.Drawing.FontStyle.Regular);
                
            }
            else

                richTextBox1.LoadFile(directoryName + Name + Ext);

        }

        private void lbTemplates_DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-click in the preview generates a document just as a double-click in the list
        /// does.
        /// </summary>
        private void richTextBox1_DoubleClick(object sender, EventArgs e)
        {
            templateDubbelklik();
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_DoubleClick(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
