/*
 * Lists patient photos from the configured database and shows the file named in the selected row's
 * Fichier column beside the list.
 */
namespace PhoenixPics.GUI
{
    using System;
    using System.Windows.Forms;
    using PhoenixDLL.Class;
    using Utils.DataBase;

    public class fr_Main : Form
    {
        private SplitContainer sc_Pics;
        private DataGridView dgv_Pics;
        private PictureBox pb_Pic;

        public fr_Main()
        {
            InitializeComponent();
            dgv_Pics.DataSource = new OleDbSql(Options.Instance.Path).ExecuteQuery("SELECT p.Nom, p.Prenom, f.Fichier FROM Photo f INNER JOIN Patient p ON p.ID = f.PatientID ORDER BY p.Nom, p.Prenom;");
        }

        private void Event_PicChanged(object sender, EventArgs e)
        {
            // With no current row the picture is cleared; WaitOnLoad makes the load synchronous,
            // so a slow file blocks the window.
            pb_Pic.ImageLocation = dgv_Pics.CurrentRow == null ? null : dgv_Pics.CurrentRow.Cells["Fichier"].Value.ToString();
        }

        private void InitializeComponent()
        {
            this.sc_Pics = new System.Windows.Forms.SplitContainer();
            this.dgv_Pics = new System.Windows.Forms.DataGridView();
            this.pb_Pic = new System.Windows.Forms.PictureBox();
            this.sc_Pics.Panel1.SuspendLayout();
            this.sc_Pics.Panel2.SuspendLayout();
            this.sc_Pics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Pics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pic)).BeginInit();
            this.SuspendLayout();
            // 
            // sc_Pics
            // 
            this.sc_Pics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Pics.Name = "sc_Pics";
            this.sc_Pics.Panel1.Controls.Add(this.dgv_Pics);
            this.sc_Pics.Panel2.Controls.Add(this.pb_Pic);
            this.sc_Pics.Size = new System.Drawing.Size(640, 480);
            this.sc_Pics.SplitterDistance = 300;
            // 
            // dgv_Pics
            // 
            this.dgv_Pics.AllowUserToAddRows = false;
            this.dgv_Pics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Pics.MultiSelect = false;
            this.dgv_Pics.Name = "dgv_Pics";
            this.dgv_Pics.ReadOnly = true;
            this.dgv_Pics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Pics.SelectionChanged += new System.EventHandler(this.Event_PicChanged);
            // 
            // pb_Pic
            // 
            this.pb_Pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Pic.Name = "pb_Pic";
            this.pb_Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Pic.WaitOnLoad = true;
            // 
            // fr_Main
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.sc_Pics);
            this.Name = "fr_Main";
            this.Text = "Gestionnaire des photos";
            this.sc_Pics.Panel1.ResumeLayout(false);
            this.sc_Pics.Panel2.ResumeLayout(false);
            this.sc_Pics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Pics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
