/*
 * Shows, read-only, the appointments of a MeetingSet that the caller assigns.
 */
namespace PhoenixAgenda.GUI
{
    using System.Windows.Forms;
    using PhoenixDLL.Class;

    public class fr_Main : Form
    {
        private DataGridView dgv_Meetings;

        public fr_Main()
        {
            InitializeComponent();
        }

        public MeetingSet MeetingSet
        {
            set
            {
                // Clearing first makes the grid rebind even when the same list instance is
                // assigned again after a refill.
                dgv_Meetings.DataSource = null;
                dgv_Meetings.DataSource = value;
            }
        }

        private void InitializeComponent()
        {
            this.dgv_Meetings = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Meetings)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Meetings
            // 
            this.dgv_Meetings.AllowUserToAddRows = false;
            this.dgv_Meetings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Meetings.Name = "dgv_Meetings";
            this.dgv_Meetings.ReadOnly = true;
            // 
            // fr_Main
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.dgv_Meetings);
            this.Name = "fr_Main";
            this.Text = "Agenda pour la gestion des rendez-vous";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Meetings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
