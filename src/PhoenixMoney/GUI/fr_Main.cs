/*
 * Shows, newest first, every fee of the configured database with the patient's names, queried once
 * when the form is built; it never refreshes.
 */
namespace PhoenixMoney.GUI
{
    using System.Windows.Forms;
    using PhoenixDLL.Class;
    using Utils.DataBase;

    public class fr_Main : Form
    {
        private DataGridView dgv_Honoraires;

        public fr_Main()
        {
            InitializeComponent();
            dgv_Honoraires.DataSource = new OleDbSql(Options.Instance.Path).ExecuteQuery("SELECT p.Nom, p.Prenom, h.DateHonoraire, h.Montant FROM Honoraire h INNER JOIN Patient p ON p.ID = h.PatientID ORDER BY h.DateHonoraire DESC;");
        }

        private void InitializeComponent()
        {
            this.dgv_Honoraires = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Honoraires)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Honoraires
            // 
            this.dgv_Honoraires.AllowUserToAddRows = false;
            this.dgv_Honoraires.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Honoraires.Name = "dgv_Honoraires";
            this.dgv_Honoraires.ReadOnly = true;
            // 
            // fr_Main
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.dgv_Honoraires);
            this.Name = "fr_Main";
            this.Text = "Gestionnaire des honoraires";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Honoraires)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
