/*
 * Collects a last name, first name and birth date and registers them through UserManager, whose
 * connection settings come from the application configuration. InscriptionCancelled starts true
 * and turns false only once Register returns without throwing, so a caller reading it after the
 * form closes learns whether registration went through. Leaving by Annuler, or in any other way,
 * keeps it true. The handler is virtual and the input fields protected, so a derived form can
 * reuse this layout with other behaviour.
 */
namespace PhoenixUserManager.GUI
{
    using System;
    using System.Windows.Forms;
    using PhoenixUserManager.Class;

    /// <summary>
    /// Inscription de l'utilisateur dans la base distante de la Phoenix Suite.
    /// </summary>
    public class fr_Inscription : Form
    {
        private bool vInscriptionCancelled = true;
        private TableLayoutPanel tlp_Inscription;
        private Label lbl_LastName;
        protected TextBox tb_LastName;
        private Label lbl_FirstName;
        protected TextBox tb_FirstName;
        private Label lbl_Birth;
        protected DateTimePicker dtp_Birth;
        protected Button btn_Inscription;
        private Button btn_Cancel;

        public fr_Inscription()
        {
            InitializeComponent();
        }

        public bool InscriptionCancelled
        {
            get
            {
                return vInscriptionCancelled;
            }
        }

        protected virtual void Click_Inscription(object sender, EventArgs e)
        {
            try
            {
                UserManager vUserManager = new UserManager("PhoenixUserManag", System.Configuration.ConfigurationManager.AppSettings["UserManagerPassword"], System.Configuration.ConfigurationManager.AppSettings["UserManagerHostName"], System.Configuration.ConfigurationManager.AppSettings["UserManagerDataBase"], System.Configuration.ConfigurationManager.AppSettings["UserManagerUser"]);
                vUserManager.Register(tb_LastName.Text, tb_FirstName.Text, dtp_Birth.Value);
                vInscriptionCancelled = false;
                MessageBox.Show("Vous êtes inscrit: " + vUserManager.FullNameAndBirth, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (Exception ex)
            {
                // On any failure the form stays open with the flag unchanged, so the user can
                // correct the fields and try again.
                MessageBox.Show("Impossible de s'inscrire (" + ex.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.tlp_Inscription = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.tb_LastName = new System.Windows.Forms.TextBox();
            this.lbl_FirstName = new System.Windows.Forms.Label();
            this.tb_FirstName = new System.Windows.Forms.TextBox();
            this.lbl_Birth = new System.Windows.Forms.Label();
            this.dtp_Birth = new System.Windows.Forms.DateTimePicker();
            this.btn_Inscription = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tlp_Inscription.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Inscription
            // 
            this.tlp_Inscription.ColumnCount = 2;
            this.tlp_Inscription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlp_Inscription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Inscription.Controls.Add(this.lbl_LastName, 0, 0);
            this.tlp_Inscription.Controls.Add(this.tb_LastName, 1, 0);
            this.tlp_Inscription.Controls.Add(this.lbl_FirstName, 0, 1);
            this.tlp_Inscription.Controls.Add(this.tb_FirstName, 1, 1);
            this.tlp_Inscription.Controls.Add(this.lbl_Birth, 0, 2);
            this.tlp_Inscription.Controls.Add(this.dtp_Birth, 1, 2);
            this.tlp_Inscription.Controls.Add(this.btn_Cancel, 0, 3);
            this.tlp_Inscription.Controls.Add(this.btn_Inscription, 1, 3);
            this.tlp_Inscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Inscription.Name = "tlp_Inscription";
            this.tlp_Inscription.RowCount = 4;
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.AutoSize = true;
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Text = "Nom:";
            // 
            // tb_LastName
            // 
            this.tb_LastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_LastName.Name = "tb_LastName";
            // 
            // lbl_FirstName
            // 
            this.lbl_FirstName.AutoSize = true;
            this.lbl_FirstName.Name = "lbl_FirstName";
            this.lbl_FirstName.Text = "Prénom:";
            // 
            // tb_FirstName
            // 
            this.tb_FirstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_FirstName.Name = "tb_FirstName";
            // 
            // lbl_Birth
            // 
            this.lbl_Birth.AutoSize = true;
            this.lbl_Birth.Name = "lbl_Birth";
            this.lbl_Birth.Text = "Date de naissance:";
            // 
            // dtp_Birth
            // 
            this.dtp_Birth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Birth.Name = "dtp_Birth";
            // 
            // btn_Inscription
            // 
            this.btn_Inscription.Name = "btn_Inscription";
            this.btn_Inscription.Text = "S'inscrire";
            this.btn_Inscription.Click += new System.EventHandler(this.Click_Inscription);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Text = "Annuler";
            // 
            // fr_Inscription
            // 
            this.AcceptButton = this.btn_Inscription;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.tlp_Inscription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "fr_Inscription";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inscription à la Phoenix Suite";
            this.tlp_Inscription.ResumeLayout(false);
            this.tlp_Inscription.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
