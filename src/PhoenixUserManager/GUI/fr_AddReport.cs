/*
 * Dialog where the user types a report, which is sent through UserManager.AddReport for the user
 * it was given. The UserManager setter must run before the form is shown: it both stores the user
 * and fills the label, and Send uses that user directly.
 */
namespace PhoenixUserManager.GUI
{
    using System;
    using System.Windows.Forms;
    using PhoenixUserManager.Class;

    /// <summary>
    /// Envoi d'un rapport au développeur, gardé dans la base distante avec son utilisateur.
    /// </summary>
    public class fr_AddReport : Form
    {
        private UserManager vUserManager;
        private TableLayoutPanel tlp_Report;
        private Label lbl_User;
        private TextBox tb_Report;
        private Button btn_Send;
        private Button btn_Cancel;

        public fr_AddReport()
        {
            InitializeComponent();
        }

        public UserManager UserManager
        {
            set
            {
                // The value must be non-null, since its FullNameAndBirth is read at once.
                vUserManager = value;
                lbl_User.Text = "Rapport de " + value.FullNameAndBirth;
            }
        }

        private void Click_Send(object sender, EventArgs e)
        {
            // Text made only of spaces or line breaks counts as empty and is not sent.
            if (tb_Report.Text.Trim().Length == 0)
            {
                MessageBox.Show("Le rapport est vide!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                vUserManager.AddReport(tb_Report.Text);
                MessageBox.Show("Le rapport a été envoyé. Merci!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with the text kept, so the user can retry.
                MessageBox.Show("Impossible d'envoyer le rapport (" + ex.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancel is both the button's DialogResult and the form's CancelButton, so that button and
        /// Escape close the dialog without sending.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Report = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_User = new System.Windows.Forms.Label();
            this.tb_Report = new System.Windows.Forms.TextBox();
            this.btn_Send = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tlp_Report.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Report
            // 
            this.tlp_Report.ColumnCount = 2;
            this.tlp_Report.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Report.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Report.Controls.Add(this.lbl_User, 0, 0);
            this.tlp_Report.Controls.Add(this.tb_Report, 0, 1);
            this.tlp_Report.Controls.Add(this.btn_Cancel, 0, 2);
            this.tlp_Report.Controls.Add(this.btn_Send, 1, 2);
            this.tlp_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Report.Name = "tlp_Report";
            this.tlp_Report.RowCount = 3;
            this.tlp_Report.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlp_Report.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Report.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            // 
            // lbl_User
            // 
            this.tlp_Report.SetColumnSpan(this.lbl_User, 2);
            this.lbl_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_User.Name = "lbl_User";
            // 
            // tb_Report
            // 
            this.tlp_Report.SetColumnSpan(this.tb_Report, 2);
            this.tb_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Report.Multiline = true;
            this.tb_Report.Name = "tb_Report";
            // 
            // btn_Send
            // 
            this.btn_Send.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Text = "Envoyer";
            this.btn_Send.Click += new System.EventHandler(this.Click_Send);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Text = "Annuler";
            // 
            // fr_AddReport
            // 
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.tlp_Report);
            this.Name = "fr_AddReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Envoi de rapport";
            this.tlp_Report.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
