namespace MeldaRix
{
    partial class frmSjabloonVar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbVariabelen = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbVariabelen
            // 
            this.lbVariabelen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVariabelen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVariabelen.FormattingEnabled = true;
            this.lbVariabelen.Location = new System.Drawing.Point(15, 15);
            this.lbVariabelen.Name = "lbVariabelen";
            this.lbVariabelen.Size = new System.Drawing.Size(255, 400);
            this.lbVariabelen.TabIndex = 0;
            this.lbVariabelen.DoubleClick += new System.EventHandler(this.lbVariabelen_DoubleClick);
            // 
            // frmSjabloonVar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 430);
            this.Controls.Add(this.lbVariabelen);
            this.Name = "frmSjabloonVar";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.Text = "Sjabloon variabelen (dubbelklik om te kopiëren)";
            this.Load += new System.EventHandler(this.frmSjabloonVar_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox lbVariabelen;
    }
}
