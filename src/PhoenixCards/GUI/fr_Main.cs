/*
 * Lists patients from the configured database and, under them, the selected patient's appointments
 * taken from a MeetingSet the caller assigns; selection changes and the MeetingSet setter both run
 * Event_PatientChanged.
 */
namespace PhoenixCards.GUI
{
    using System;
    using System.Windows.Forms;
    using Components.Agenda.Management;
    using PhoenixDLL.Class;
    using Utils.DataBase;

    public class fr_Main : Form
    {
        private MeetingSet vMeetingSet = new MeetingSet();
        private SplitContainer sc_Cards;
        private DataGridView dgv_Patients;
        private DataGridView dgv_Meetings;

        public fr_Main()
        {
            InitializeComponent();
            dgv_Patients.DataSource = new OleDbSql(Options.Instance.Path).ExecuteQuery("SELECT ID, Nom, Prenom, DateNaissance, Sexe FROM Patient ORDER BY Nom, Prenom;");
        }

        public MeetingSet MeetingSet
        {
            set
            {
                vMeetingSet = value;
                // Refreshes at once so the lower grid matches the new set.
                Event_PatientChanged(this, EventArgs.Empty);
            }
        }

        private void Event_PatientChanged(object sender, EventArgs e)
        {
            if (dgv_Patients.CurrentRow == null)
            {
                dgv_Meetings.DataSource = null;
                return;
            }
            int vPatientID = Convert.ToInt32(dgv_Patients.CurrentRow.Cells["ID"].Value);
            // FindAll returns a new list, so the grid shows a snapshot; a refill of the set shows
            // only after the next selection change or assignment.
            dgv_Meetings.DataSource = vMeetingSet.FindAll(delegate(Meeting vMeeting) { return vMeeting.PatientID == vPatientID; });
        }

        private void InitializeComponent()
        {
            this.sc_Cards = new System.Windows.Forms.SplitContainer();
            this.dgv_Patients = new System.Windows.Forms.DataGridView();
            this.dgv_Meetings = new System.Windows.Forms.DataGridView();
            this.sc_Cards.Panel1.SuspendLayout();
            this.sc_Cards.Panel2.SuspendLayout();
            this.sc_Cards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Patients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Meetings)).BeginInit();
            this.SuspendLayout();
            // 
            // sc_Cards
            // 
            this.sc_Cards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Cards.Name = "sc_Cards";
            this.sc_Cards.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sc_Cards.Panel1.Controls.Add(this.dgv_Patients);
            this.sc_Cards.Panel2.Controls.Add(this.dgv_Meetings);
            this.sc_Cards.Size = new System.Drawing.Size(640, 480);
            this.sc_Cards.SplitterDistance = 240;
            // 
            // dgv_Patients
            // 
            this.dgv_Patients.AllowUserToAddRows = false;
            this.dgv_Patients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Patients.MultiSelect = false;
            this.dgv_Patients.Name = "dgv_Patients";
            this.dgv_Patients.ReadOnly = true;
            this.dgv_Patients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Patients.SelectionChanged += new System.EventHandler(this.Event_PatientChanged);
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
            this.Controls.Add(this.sc_Cards);
            this.Name = "fr_Main";
            this.Text = "Gestionnaire des fiches médicales";
            this.sc_Cards.Panel1.ResumeLayout(false);
            this.sc_Cards.Panel2.ResumeLayout(false);
            this.sc_Cards.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Patients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Meetings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
