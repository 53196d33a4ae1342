/*
 * Edits the database path, deck visibility and position, and the save reminder flag, reading them
 * from Options when built and writing them back only on OK.
 */
namespace PhoenixDLL.GUI
{
    using System;
    using System.Windows.Forms;
    using PhoenixDLL.Class;

    /// <summary>
    /// Options de la Phoenix Suite: base de données, deck et rappel de sauvegarde.
    /// </summary>
    public class fr_Options : Form
    {
        private TableLayoutPanel tlp_Options;
        private Label lbl_Path;
        private TextBox tb_Path;
        private Button btn_Browse;
        private CheckBox cb_DeckVisible;
        private Label lbl_DeckPosition;
        private ComboBox cb_DeckPosition;
        private CheckBox cb_AutomaticDBSave;
        private Button btn_OK;
        private Button btn_Cancel;

        public fr_Options()
        {
            InitializeComponent();
            // The combo box gets the DeckPosition values before SelectedItem is set; otherwise the
            // stored position would have no item to select.
            cb_DeckPosition.DataSource = Enum.GetValues(typeof(DeckPosition));
            tb_Path.Text = Options.Instance.Path;
            cb_DeckVisible.Checked = Options.Instance.DeckVisible;
            cb_DeckPosition.SelectedItem = Options.Instance.DeckPosition;
            cb_AutomaticDBSave.Checked = Options.Instance.AutomaticDBSave;
        }

        private void Click_Browse(object sender, EventArgs e)
        {
            OpenFileDialog vOpenFile = new OpenFileDialog();
            vOpenFile.Filter = "Base de données (*.mdb)|*.mdb|Tous les fichiers (*.*)|*.*";
            // The dialog opens on the current path; Cancel in it leaves the text unchanged.
            vOpenFile.FileName = tb_Path.Text;
            if (vOpenFile.ShowDialog() == DialogResult.OK)
            {
                tb_Path.Text = vOpenFile.FileName;
            }
        }

        private void Click_OK(object sender, EventArgs e)
        {
            // Each assignment is a separate registry write and may raise its own OptionChanged, so
            // listeners can see the first options changed before the rest.
            Options.Instance.Path = tb_Path.Text;
            Options.Instance.DeckPosition = (DeckPosition)cb_DeckPosition.SelectedItem;
            Options.Instance.DeckVisible = cb_DeckVisible.Checked;
            Options.Instance.AutomaticDBSave = cb_AutomaticDBSave.Checked;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tlp_Options = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Path = new System.Windows.Forms.Label();
            this.tb_Path = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.cb_DeckVisible = new System.Windows.Forms.CheckBox();
            this.lbl_DeckPosition = new System.Windows.Forms.Label();
            this.cb_DeckPosition = new System.Windows.Forms.ComboBox();
            this.cb_AutomaticDBSave = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tlp_Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Options
            // 
            this.tlp_Options.ColumnCount = 3;
            this.tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_Options.Controls.Add(this.lbl_Path, 0, 0);
            this.tlp_Options.Controls.Add(this.tb_Path, 1, 0);
            this.tlp_Options.Controls.Add(this.btn_Browse, 2, 0);
            this.tlp_Options.Controls.Add(this.cb_DeckVisible, 1, 1);
            this.tlp_Options.Controls.Add(this.lbl_DeckPosition, 0, 2);
            this.tlp_Options.Controls.Add(this.cb_DeckPosition, 1, 2);
            this.tlp_Options.Controls.Add(this.cb_AutomaticDBSave, 1, 3);
            this.tlp_Options.Controls.Add(this.btn_OK, 1, 4);
            this.tlp_Options.Controls.Add(this.btn_Cancel, 2, 4);
            this.tlp_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Options.Name = "tlp_Options";
            this.tlp_Options.RowCount = 5;
            // 
            // lbl_Path
            // 
            this.lbl_Path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Path.Name = "lbl_Path";
            this.lbl_Path.Text = "Base de données:";
            this.lbl_Path.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_Path
            // 
            this.tb_Path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Path.Name = "tb_Path";
            // 
            // btn_Browse
            // 
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Text = "Parcourir...";
            this.btn_Browse.Click += new System.EventHandler(this.Click_Browse);
            // 
            // cb_DeckVisible
            // 
            this.cb_DeckVisible.AutoSize = true;
            this.cb_DeckVisible.Name = "cb_DeckVisible";
            this.cb_DeckVisible.Text = "Afficher le deck (sinon le menu)";
            // 
            // lbl_DeckPosition
            // 
            this.lbl_DeckPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DeckPosition.Name = "lbl_DeckPosition";
            this.lbl_DeckPosition.Text = "Position du deck:";
            this.lbl_DeckPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_DeckPosition
            // 
            this.cb_DeckPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DeckPosition.Name = "cb_DeckPosition";
            // 
            // cb_AutomaticDBSave
            // 
            this.cb_AutomaticDBSave.AutoSize = true;
            this.cb_AutomaticDBSave.Name = "cb_AutomaticDBSave";
            this.cb_AutomaticDBSave.Text = "Rappel de sauvegarde de la base de données";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Text = "Annuler";
            // 
            // fr_Options
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(560, 160);
            this.Controls.Add(this.tlp_Options);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "fr_Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tlp_Options.ResumeLayout(false);
            this.tlp_Options.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
