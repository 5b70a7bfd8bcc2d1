using System;
using System.Windows.Forms;

namespace MeldaRix
{
    /// <summary>
    /// Lists the placeholders a template may hold, as written in the template. A double-click puts
    /// one on the clipboard, to paste into the template that Word has open.
    /// </summary>
    public partial class frmSjabloonVar : Form
    {
        public frmSjabloonVar()
        {
            InitializeComponent();
        }

        private void frmSjabloonVar_Load(object sender, EventArgs e)
        {
            foreach (FormMain.cVariabelen variabele in FormMain.sdVariabelen.Values)
                lbVariabelen.Items.Add(variabele.ReplaceName);
        }

        private void lbVariabelen_DoubleClick(object sender, EventArgs e)
        {
            if (lbVariabelen.SelectedIndex != -1)
                Clipboard.SetText(lbVariabelen.Text);
        }
    }
}
