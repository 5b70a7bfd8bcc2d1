/*
 * Shows an always-on-top window in the top-right corner of the primary screen. It lists the files
 * in the location's "Special" folder whose names start with the padded patient id, dated by last
 * write. Each check or uncheck passes the rebuilt full path to Office.AddBijlage.
 */
using System;
using System.IO; 
using System.Windows.Forms;
using MeldaRix;
using ToolsClass;

namespace MeldaRix
{
    public partial class FormBijlage : Form
    {
        /// <summary>
        /// This default stays in use when the parameters have no PATID.
        /// </summary>
        public string patid = "00000";

        public FormBijlage()
        {
            InitializeComponent();
        }

        private void FormBijlage_Load(object sender, EventArgs e)
        {
            Left = Screen.PrimaryScreen.Bounds.Width - Width;
            Top = 0;
            this.TopMost = true;
            LoadBijlage();
        }

        private void LoadBijlage()
        {
            if (FormMain.dparameters.ContainsKey("PATID"))
            {
                // Pads the id to five digits, so "42" becomes "00042"; longer ids are kept as they
                // are.
                patid = FormMain.dparameters["PATID"];
                while (patid.Length < 5) patid = "0" + patid;
            }
            DirectoryInfo dInfo = new DirectoryInfo(CommonTools.MDBLocatie() + "Special");
            FileInfo[] files = dInfo.GetFiles(patid + "-*.*");
            foreach (FileInfo t in files)
            
            {
                // Skipping the id and its dash drops the prefix, e.g. "00042-" or "123456-".
                checkedListBox1.Items.Add(t.LastWriteTime.ToString("yyyy-MM-dd") + " " + t.Name.Substring(patid.Length + 1));
            }
             
        }

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            // Skipping 11 characters drops the "yyyy-MM-dd " date and its space that were added at
            // load, leaving the name after the id and dash.
            string filename = checkedListBox1.Items[e.Index].ToString().Substring(11);
            // ItemCheck fires before the state changes, so NewValue is read; unchecking passes
            // true.
            Boolean Remove = (e.NewValue == CheckState.Checked ? false : true);
            Office.AddBijlage(CommonTools.MDBLocatie() + "Special\\" + patid + "-" + filename, Remove);
        }
    }
}
