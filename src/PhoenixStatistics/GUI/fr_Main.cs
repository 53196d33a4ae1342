/*
 * Lists a StatManager's fields as name and value rows in a two-column list view, rebuilt each time
 * the StatManager property is set.
 */
namespace PhoenixStatistics.GUI
{
    using System.Windows.Forms;
    using PhoenixStatistics.Class;

    public class fr_Main : Form
    {
        /// <summary>
        /// Ten labels, one for each slice index of StatManager's age arrays, the last one
        /// open-ended.
        /// </summary>
        private static readonly string[] vSlices = { "0-9 ans", "10-19 ans", "20-29 ans", "30-39 ans", "40-49 ans", "50-59 ans", "60-69 ans", "70-79 ans", "80-89 ans", "90 ans et plus" };
        private ListView lv_Stats;
        private ColumnHeader ch_Name;
        private ColumnHeader ch_Value;

        public fr_Main()
        {
            InitializeComponent();
        }

        public StatManager StatManager
        {
            set
            {
                // Clearing first keeps a second assignment from appending duplicate rows.
                lv_Stats.Items.Clear();
                AddStat("Nombre de patients", value.PatientCount);
                AddStat("Nombre de femmes", value.WomenCount);
                AddStat("Nombre d'hommes", value.MenCount);
                AddStat("Nombre de rendez-vous", value.MeetingCount);
                // One decimal with the current culture's separator: an average of 41.26 shows as
                // 41.3 or 41,3.
                AddStat("Age moyen", value.AverageAge.ToString("0.0"));
                AddStat("Age moyen des femmes", value.WomenAverageAge.ToString("0.0"));
                AddStat("Age moyen des hommes", value.MenAverageAge.ToString("0.0"));
                for (int i = 0; i < 12; i++)
                {
                    // Month names come from the fr-FR culture whatever the user's culture; index i
                    // is month i + 1, matching MeetingOnMonth.
                    AddStat("Rendez-vous en " + System.Globalization.CultureInfo.GetCultureInfo("fr-FR").DateTimeFormat.MonthNames[i], value.MeetingOnMonth[i]);
                }
                for (int i = 0; i < 10; i++)
                {
                    AddStat("Patients de " + vSlices[i], value.Ages[i] + " (femmes: " + value.WomenAges[i] + ", hommes: " + value.MenAges[i] + ")");
                }
            }
        }

        private void AddStat(string name, object statValue)
        {
            lv_Stats.Items.Add(new ListViewItem(new string[] { name, statValue.ToString() }));
        }

        private void InitializeComponent()
        {
            this.lv_Stats = new System.Windows.Forms.ListView();
            this.ch_Name = new System.Windows.Forms.ColumnHeader();
            this.ch_Value = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv_Stats
            // 
            this.lv_Stats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Name,
            this.ch_Value});
            this.lv_Stats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Stats.Name = "lv_Stats";
            this.lv_Stats.View = System.Windows.Forms.View.Details;
            // 
            // ch_Name
            // 
            this.ch_Name.Text = "Statistique";
            this.ch_Name.Width = 250;
            // 
            // ch_Value
            // 
            this.ch_Value.Text = "Valeur";
            this.ch_Value.Width = 250;
            // 
            // fr_Main
            // 
            this.ClientSize = new System.Drawing.Size(540, 480);
            this.Controls.Add(this.lv_Stats);
            this.Name = "fr_Main";
            this.Text = "Gestionnaire des statistiques";
            this.ResumeLayout(false);
        }
    }
}
