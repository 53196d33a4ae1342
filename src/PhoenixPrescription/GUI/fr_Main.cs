/*
 * Shows every prescription of the configured database, newest first, with the patient's last and
 * first names; the query runs only once, in the constructor.
 */
namespace PhoenixPrescription.GUI
{
    using System.Windows.Forms;
    using PhoenixDLL.Class;
    using Utils.DataBase;

    public class fr_Main : Form
    {
        private DataGridView dgv_Prescriptions;

        public fr_Main()
        {
            InitializeComponent();
            dgv_Prescriptions.DataSource = new OleDbSql(Options.Instance.Path).ExecuteQuery("SELECT p.Nom, p.Prenom, r.DatePrescription, r.Texte FROM Prescription r INNER JOIN Patient p ON p.ID = r.PatientID ORDER BY r.DatePrescription DESC;");
        }

        private void InitializeComponent()
        {
            this.dgv_Prescriptions = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescriptions)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Prescriptions
            // 
            this.dgv_Prescriptions.AllowUserToAddRows = false;
            this.dgv_Prescriptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Prescriptions.Name = "dgv_Prescriptions";
            this.dgv_Prescriptions.ReadOnly = true;
            // 
            // fr_Main
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.dgv_Prescriptions);
            this.Name = "fr_Main";
            this.Text = "Gestionnaire des prescriptions";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescriptions)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
