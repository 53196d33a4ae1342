/*
 * Hosts the main MDI window, which opens the module windows, keeps one instance of each, and hands
 * a shared meeting set and stat manager to the windows that use them. At load it reads a remote
 * version line and shows a tray balloon when that line differs from a built-in value or when the
 * connection fails. SetupDeck moves the ten deck buttons between a vertical and a horizontal
 * layout panel; it runs at construction and again whenever the options raise OptionChanged. Other
 * handlers copy the database file to a backup path, show the options dialog and open a report form
 * backed by a remote user database.
 */
namespace PhoenixCommander.GUI
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using PhoenixCards.GUI;
    using PhoenixPics.GUI;
    using PhoenixPrescription.GUI;
    using PhoenixMoney.GUI;
    using PhoenixStatistics.GUI;
    using PhoenixStatistics.Class;
    using PhoenixAgenda.GUI;
    using PhoenixDLL.Class;
    using PhoenixDLL.GUI;
    using PhoenixUserManager.Class;
    using PhoenixUserManager.GUI;
    using Utils.Logs;
    using MySql.Data.MySqlClient;
    
    
    public class fr_Main : Form
    {
        /// <summary>
        /// Each module window field holds at most one live instance; it is null until first opened,
        /// and a disposed instance is replaced by a new one on the next click.
        /// </summary>
        private PhoenixAgenda.GUI.fr_Main Cala;
        private PhoenixCards.GUI.fr_Main Pata;
        private PhoenixPics.GUI.fr_Main Poto;
        private PhoenixPrescription.GUI.fr_Main Pega;
        private PhoenixMoney.GUI.fr_Main Paga;
        private PhoenixStatistics.GUI.fr_Main Stata;
        private IContainer components;
        private TableLayoutPanel tlp_MenuLR;
        private Button btn_Cala;
        private Button btn_Pata;
        private Button btn_Poto;
        private Button btn_Pega;
        private Button btn_Paga;
        private Button btn_Stata;
        private Button btn_Quit;
        private SaveFileDialog sfd_SaveDB;
        private MenuStrip ms_Menu;
        private ToolStripMenuItem tsmi_Menu;
        private ToolStripMenuItem tsMenu_Cala;
        private ToolStripMenuItem tsMenu_Pata;
        private ToolStripMenuItem tsMenu_Poto;
        private ToolStripMenuItem tsMenu_Pega;
        private ToolStripMenuItem tsMenu_Paga;
        private ToolStripMenuItem tsMenu_Stata;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsMenu_Backup;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsMenu_Quit;
        private ToolStripMenuItem tsMenu_Options;
        private Button btn_Options;
        private ToolTip tt_Tips;
        private TableLayoutPanel tlp_MenuUD;
        private Button btn_Backup;
        /// <summary>
        /// Besides opening the report form, the Enabled state of this button records whether the
        /// version check reached the network; MouseClick_Baloon reads it to decide whether a
        /// balloon click opens the web site.
        /// </summary>
        public Button btn_Report;
        private NotifyIcon ni_NotifyIcon;
        /// <summary>
        /// One meeting set shared by the agenda and cards windows; both receive this same reference
        /// from their menu handlers.
        /// </summary>
        private PhoenixDLL.Class.MeetingSet vMeetingSet = new PhoenixDLL.Class.MeetingSet();
        /// <summary>
        /// Handed to the statistics window only when that window is created.
        /// </summary>
        private StatManager vStatManager = new StatManager();
        
        /// <summary>
        /// SetupDeck must run after InitializeComponent because it moves buttons that are created
        /// there; the OptionChanged subscription repeats the layout whenever the options change
        /// later.
        /// </summary>
        public fr_Main()
        {
            InitializeComponent();
            Options.Instance.OptionChanged += new OnOptionChangedHandler(this.Event_OptionChanged);
            SetupDeck();
        }

        /// <summary>
        /// Only the first line of the remote file is compared with the built-in version text, and
        /// any difference triggers the balloon, so an older or newer value both count. An empty
        /// file makes ReadLine return null, which also differs, so the balloon shows an empty
        /// quoted version.
        /// </summary>
        private void Event_FrameLoad(object sender, System.EventArgs e)
        {
            this.BringToFront();
            try
            {
                WebClient client = new WebClient();
                Stream str = client.OpenRead("http://download.phoenix-suite.example/Version.txt");
                StreamReader reader = new StreamReader(str);
                string version = reader.ReadLine();
                if (version != "BETA 0.9.13 Vampire 4")
                {
                    ni_NotifyIcon.Visible = true;
                    ni_NotifyIcon.BalloonTipIcon = ToolTipIcon.Warning;
                    ni_NotifyIcon.BalloonTipTitle = "Attention";
                    ni_NotifyIcon.BalloonTipText = "Une nouvelle version est sortie: \"" + version + "\". Cliquez sur le balon pour aller sur le site du logiciel";
                    ni_NotifyIcon.ShowBalloonTip(5000);
                }
            }
            catch (WebException)
            {
                btn_Report.Enabled = false;
                ni_NotifyIcon.BalloonTipIcon = ToolTipIcon.Error;
                ni_NotifyIcon.Visible = true;
                ni_NotifyIcon.BalloonTipIcon = ToolTipIcon.Warning;
                ni_NotifyIcon.BalloonTipTitle = "Erreur";
                ni_NotifyIcon.BalloonTipText = "Impossible de se connecter à internet!";
                ni_NotifyIcon.ShowBalloonTip(5000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur inconnue est survenue!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write(ex, this, LogType.APPLICATIVE);
            }
        }
        
        private void MenuClick_Cala(object sender, System.EventArgs e)
        {
            // The instance is rebuilt when it was never opened or when the user closed it, because
            // a closed form is disposed and cannot be shown again.
            if ((this.Cala == null) || this.Cala.IsDisposed)
            {
                this.Cala = new PhoenixAgenda.GUI.fr_Main();
                this.Cala.MdiParent = this;
                // Assigned before Show so the agenda has its meetings when it first appears; the
                // else branch assigns it again so an open agenda picks up a set replaced through
                // the MeetingSet property.
                Cala.MeetingSet = vMeetingSet;
                this.Cala.Show();
            }
            else
            {
                this.Cala.BringToFront();
                Cala.MeetingSet = vMeetingSet;
            }
        }
        
        private void MenuClick_Pata(object sender, System.EventArgs e)
        {
            if ((this.Pata == null) || this.Pata.IsDisposed)
            {
                this.Pata = new PhoenixCards.GUI.fr_Main();
                this.Pata.MdiParent = this;
                this.Pata.Show();
            }
            else
            {
                this.Pata.BringToFront();
            }
            // Assigned after both branches, so a new or an already open cards window always gets
            // the current shared set.
            Pata.MeetingSet = this.vMeetingSet;
        }
        
        private void MenuClick_Poto(object sender, System.EventArgs e)
        {
            if ((this.Poto == null) || this.Poto.IsDisposed)
            {
                this.Poto = new PhoenixPics.GUI.fr_Main();
                this.Poto.MdiParent = this;
                this.Poto.Show();
            }
            else
            {
                this.Poto.BringToFront();
            }
        }
        
        private void MenuClick_Pega(object sender, System.EventArgs e)
        {
            if ((this.Pega == null) || this.Pega.IsDisposed)
            {
                this.Pega = new PhoenixPrescription.GUI.fr_Main();
                this.Pega.MdiParent = this;
                this.Pega.Show();
            }
            else
            {
                this.Pega.BringToFront();
            }
        }
        
        private void MenuClick_Paga(object sender, System.EventArgs e)
        {
            if ((this.Paga == null) || this.Paga.IsDisposed)
            {
                this.Paga = new PhoenixMoney.GUI.fr_Main();
                this.Paga.MdiParent = this;
                this.Paga.Show();
            }
            else
            {
                this.Paga.BringToFront();
            }
        }
        
        private void MenuClick_Stata(object sender, System.EventArgs e)
        {
            if ((this.Stata == null) || this.Stata.IsDisposed)
            {
                this.Stata = new PhoenixStatistics.GUI.fr_Main();
                this.Stata.MdiParent = this;
                // Set only on creation: an open statistics window keeps the manager it was given
                // even if the StatManager property is replaced later.
                Stata.StatManager = vStatManager;
                this.Stata.Show();
            }
            else
            {
                this.Stata.BringToFront();
            }
        }
        
        /// <summary>
        /// Closing the MDI parent also closes every open module window it contains.
        /// </summary>
        private void MenuClick_Quit(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Builds a default name from today's year, month and day with no zero padding, so month 3
        /// gives "3" and not "03". Cancelling the dialog returns with no message.
        /// </summary>
        private void MenuClick_Save(object sender, System.EventArgs e)
        {
            try
            {
                DateTime today = DateTime.Today;
                this.sfd_SaveDB.FileName = "" + today.Year + '-' + today.Month + '-' + today.Day + "-GestionPatient.mdb";
                DialogResult result = this.sfd_SaveDB.ShowDialog();
                if (result != DialogResult.OK)
                    return;
                string newFile = this.sfd_SaveDB.FileName;
                // The check is case sensitive, so a name ending in ".MDB" gets a second extension:
                // "x.MDB" becomes "x.MDB.mdb".
                if (!newFile.EndsWith(".mdb"))
                    newFile += ".mdb";
                FileInfo file = new FileInfo(Options.Instance.Path);
                // The overwrite flag is true, so an existing file at the chosen path is replaced
                // without a further prompt. Any failure here, such as a missing source file, falls
                // to the catch below.
                file.CopyTo(newFile, true);
                System.Windows.Forms.MessageBox.Show("La base de données a été sauvegarée!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Impossible de faire la sauvegarde de la base de données!\r\n" + ex.Message,
                    "Erreur", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Log.Instance.Write(ex.Message, this, LogType.APPLICATIVE);
            }
        }
        
        /// <summary>
        /// The dialog is modal; deck changes reach this window through Event_OptionChanged, not
        /// through anything done after ShowDialog returns.
        /// </summary>
        private void MenuClick_Options(object sender, System.EventArgs e)
        {
            new fr_Options().ShowDialog();
        }
        
        /// <summary>
        /// Connection values are read from the application settings on every click; a missing key
        /// yields null, which is passed on to UserManager as it is.
        /// </summary>
        private void MenuClick_Report(object sender, System.EventArgs e)
        {
            string maDLL = "PhoenixUserManag";
            string sPassword = System.Configuration.ConfigurationManager.AppSettings["UserManagerPassword"];
            string sHostName = System.Configuration.ConfigurationManager.AppSettings["ReportsHostName"];
            string dbName = System.Configuration.ConfigurationManager.AppSettings["UserManagerDataBase"];
            string user = System.Configuration.ConfigurationManager.AppSettings["UserManagerUser"];
            try
            {
                fr_AddReport frm = new fr_AddReport();
                UserManager userManager = new UserManager(maDLL, sPassword, sHostName, dbName, user);
                // Loads the user record for the ID kept in the registry; the form is shown only
                // when this succeeds.
                userManager.Fill(userManager.GetIDInRegistry());
                frm.UserManager = userManager;
                frm.ShowDialog();
            }
            catch (System.ArgumentException)
            {
                DialogResult res = System.Windows.Forms.MessageBox.Show("Nous ne vous trouvons pas dans la base de données...\r\nVoulez-vous tenter de corriger le problème?",
                                                                        "Question", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    return;
                else
                {
                    new fr_InscriptionForm().ShowDialog();
                }
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("La base de données distante est innaccesible", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log.Instance.Write(ex, this, LogType.APPLICATIVE);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Une erreur inattendue est apparue", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write(ex, this, LogType.APPLICATIVE);
            }
        }
        
        private void Event_OptionChanged(object sender, System.EventArgs e)
        {
            this.SetupDeck();
        }
        
        /// <summary>
        /// Runs on MouseHover for each deck button. ToolTipTitle is a single value shared by every
        /// control on this tooltip, so it is reset on each hover to match the button under the
        /// mouse; the delays are in milliseconds.
        /// </summary>
        private void Event_ToolTips(object sender, System.EventArgs e)
        {
            tt_Tips.AutoPopDelay = 5000;
            tt_Tips.InitialDelay = 250;
            tt_Tips.ReshowDelay = 250;
            tt_Tips.ShowAlways = true;
            
            if (sender == this.btn_Cala)
            {
                tt_Tips.ToolTipTitle = "Cala";
                tt_Tips.SetToolTip(this.btn_Cala, "Agenda pour la gestion des rendez-vous");
            }
            else if (sender == this.btn_Paga)
            {
                tt_Tips.ToolTipTitle = "Paga";
                tt_Tips.SetToolTip(this.btn_Paga, "Gestionnaire des honoraires");
            }
            else if (sender == this.btn_Pata)
            {
                tt_Tips.ToolTipTitle = "Pata";
                tt_Tips.SetToolTip(this.btn_Pata, "Gestionnaire des fiches médicales");
            }
            else if (sender == this.btn_Pega)
            {
                tt_Tips.ToolTipTitle = "Pega";
                tt_Tips.SetToolTip(this.btn_Pega, "Gestionnaire des prescriptions");
            }
            else if (sender == this.btn_Poto)
            {
                tt_Tips.ToolTipTitle = "Poto";
                tt_Tips.SetToolTip(this.btn_Poto, "Gestionnaire des photos");
            }
            else if (sender == this.btn_Stata)
            {
                tt_Tips.ToolTipTitle = "Stata";
                tt_Tips.SetToolTip(this.btn_Stata, "Gestionnaire des statistiques");
            }
            else if (sender == this.btn_Quit)
            {
                tt_Tips.ToolTipTitle = "Quitter";
                tt_Tips.SetToolTip(this.btn_Quit, "Quitter Phoenix Suite");
            }
            else if (sender == this.btn_Options)
            {
                tt_Tips.ToolTipTitle = "Options";
                tt_Tips.SetToolTip(this.btn_Options, "Pour la gestion des options de la Phoenix Suite");
            }
            else if (sender == this.btn_Backup)
            {
                tt_Tips.ToolTipTitle = "Backup de la base de données";
                tt_Tips.SetToolTip(this.btn_Backup, "Pour faire un backup complet de la base de données");
            }
            else if (sender == this.btn_Report)
            {
                tt_Tips.ToolTipTitle = "Envoi de rapport";
                tt_Tips.SetToolTip(this.btn_Report, "Pour envoyer un rapport au développeur");
            }

        }
        
        /// <summary>
        /// Opens the site through the shell with the URL as the file name; the icon is hidden in
        /// every case so it disappears once the balloon is dealt with.
        /// </summary>
        private void MouseClick_Baloon(object sender, System.EventArgs e)
        {
            if (btn_Report.Enabled)
            {
                Process IE = new Process();
                IE.StartInfo.FileName = "http://www.phoenix-suite.example/";
                IE.Start();
            }
            ni_NotifyIcon.Visible = false;
        }

        /// <summary>
        /// Hides the tray icon once the balloon closes, so the icon is only visible while a notice
        /// is pending.
        /// </summary>
        private void Event_ClosedBaloon(object sender, System.EventArgs e)
        {
            ni_NotifyIcon.Visible = false;
        }
        
        /// <summary>
        /// Adding a button to the Controls of the target panel takes it out of the other panel, so
        /// the ten buttons live in exactly one panel at a time. The order here puts Pega in slot 2
        /// and Poto in slot 3, reversing the designer order, and because this also runs from the
        /// constructor this order is the one shown.
        /// </summary>
        private void SetupDeck()
        {
            if (Options.Instance.DeckVisible == true)
            {
                tsmi_Menu.Visible = false;
                tlp_MenuLR.Visible = Options.Instance.DeckVisible;
                tsmi_Menu.Visible = !Options.Instance.DeckVisible;
                // LEFT and RIGHT use the single-column panel with rows 0 to 9; every other
                // position uses the single-row panel with columns 0 to 9.
                if ((Options.Instance.DeckPosition == DeckPosition.LEFT) || (Options.Instance.DeckPosition == DeckPosition.RIGHT))
                {
                    tlp_MenuLR.Visible = true;
                    tlp_MenuUD.Visible = false;
                    tlp_MenuLR.Controls.Add(this.btn_Cala, 0, 0);
                    tlp_MenuLR.Controls.Add(this.btn_Pata, 0, 1);
                    tlp_MenuLR.Controls.Add(this.btn_Pega, 0, 2);
                    tlp_MenuLR.Controls.Add(this.btn_Poto, 0, 3);
                    tlp_MenuLR.Controls.Add(this.btn_Paga, 0, 4);
                    tlp_MenuLR.Controls.Add(this.btn_Stata, 0, 5);
                    tlp_MenuLR.Controls.Add(this.btn_Options, 0, 6);
                    tlp_MenuLR.Controls.Add(this.btn_Backup, 0, 7);
                    tlp_MenuLR.Controls.Add(this.btn_Report, 0, 8);
                    tlp_MenuLR.Controls.Add(this.btn_Quit, 0, 9);
                    if (Options.Instance.DeckPosition == DeckPosition.LEFT)
                        tlp_MenuLR.Dock = DockStyle.Left;
                    else
                        tlp_MenuLR.Dock = DockStyle.Right;
                }
                else
                {
                    tlp_MenuUD.Visible = true;
                    tlp_MenuLR.Visible = false;
                    tlp_MenuUD.Controls.Add(this.btn_Cala, 0, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Pata, 1, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Pega, 2, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Poto, 3, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Paga, 4, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Stata, 5, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Options, 6, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Backup, 7, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Report, 8, 0);
                    tlp_MenuUD.Controls.Add(this.btn_Quit, 9, 0);
                    // Only TOP docks to the top; any position other than LEFT, RIGHT and TOP docks
                    // to the bottom.
                    if (Options.Instance.DeckPosition == DeckPosition.TOP)
                        tlp_MenuUD.Dock = DockStyle.Top;
                    else
                        tlp_MenuUD.Dock = DockStyle.Bottom;
                }
            }
            else
            {
                // With the deck hidden, both panels are hidden and the Menu drop-down becomes the
                // only way to reach the modules.
                tlp_MenuUD.Visible = false;
                tlp_MenuLR.Visible = false;
                tsmi_Menu.Visible = true;
            }
        }

        /// <summary>
        /// Replacing the set does not notify open windows; the agenda and cards windows get the new
        /// reference the next time their menu entry is clicked.
        /// </summary>
        public MeetingSet MeetingSet
        {
            get
            {
                return vMeetingSet;
            }
            set
            {
                vMeetingSet = value;
            }
        }

        public StatManager StatManager
        {
            get
            {
                return  vStatManager;
            }
            set
            {
                vStatManager = value;
            }
        }
        
        /// <summary>
        /// The tooltip and tray icon were created with components as their container, so disposing
        /// it also releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds all controls. The vertical panel gives each of its 10 rows 10% of the height, and
        /// the horizontal panel gives each of its 10 columns 10% and starts hidden. IsMdiContainer
        /// lets module windows with this form as MdiParent open inside it. Buttons and matching
        /// menu items share the same click handlers, and Load runs Event_FrameLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.tlp_MenuLR = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Cala = new System.Windows.Forms.Button();
            this.btn_Pata = new System.Windows.Forms.Button();
            this.btn_Poto = new System.Windows.Forms.Button();
            this.btn_Pega = new System.Windows.Forms.Button();
            this.btn_Paga = new System.Windows.Forms.Button();
            this.btn_Stata = new System.Windows.Forms.Button();
            this.btn_Options = new System.Windows.Forms.Button();
            this.btn_Backup = new System.Windows.Forms.Button();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.btn_Report = new System.Windows.Forms.Button();
            this.sfd_SaveDB = new System.Windows.Forms.SaveFileDialog();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsmi_Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Cala = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Pata = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Poto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Pega = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Paga = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Stata = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Backup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.tt_Tips = new System.Windows.Forms.ToolTip(this.components);
            this.tlp_MenuUD = new System.Windows.Forms.TableLayoutPanel();
            this.ni_NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.tlp_MenuLR.SuspendLayout();
            this.ms_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_MenuLR
            // 
            this.tlp_MenuLR.ColumnCount = 1;
            this.tlp_MenuLR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_MenuLR.Controls.Add(this.btn_Cala, 0, 0);
            this.tlp_MenuLR.Controls.Add(this.btn_Pata, 0, 1);
            this.tlp_MenuLR.Controls.Add(this.btn_Poto, 0, 2);
            this.tlp_MenuLR.Controls.Add(this.btn_Pega, 0, 3);
            this.tlp_MenuLR.Controls.Add(this.btn_Paga, 0, 4);
            this.tlp_MenuLR.Controls.Add(this.btn_Stata, 0, 5);
            this.tlp_MenuLR.Controls.Add(this.btn_Options, 0, 6);
            this.tlp_MenuLR.Controls.Add(this.btn_Backup, 0, 7);
            this.tlp_MenuLR.Controls.Add(this.btn_Quit, 0, 9);
            this.tlp_MenuLR.Controls.Add(this.btn_Report, 0, 8);
            this.tlp_MenuLR.Dock = System.Windows.Forms.DockStyle.Left;
            this.tlp_MenuLR.Location = new System.Drawing.Point(0, 24);
            this.tlp_MenuLR.Name = "tlp_MenuLR";
            this.tlp_MenuLR.RowCount = 10;
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuLR.Size = new System.Drawing.Size(76, 692);
            this.tlp_MenuLR.TabIndex = 0;
            // 
            // btn_Cala
            // 
            this.btn_Cala.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cala.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cala.BackgroundImage")));
            this.btn_Cala.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Cala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cala.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Cala.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cala.ForeColor = System.Drawing.Color.Black;
            this.btn_Cala.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Cala.Location = new System.Drawing.Point(3, 3);
            this.btn_Cala.Name = "btn_Cala";
            this.btn_Cala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btn_Cala.Size = new System.Drawing.Size(70, 63);
            this.btn_Cala.TabIndex = 0;
            this.btn_Cala.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Cala.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btn_Cala.UseVisualStyleBackColor = false;
            this.btn_Cala.Click += new System.EventHandler(this.MenuClick_Cala);
            this.btn_Cala.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Pata
            // 
            this.btn_Pata.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Pata.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Pata.BackgroundImage")));
            this.btn_Pata.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Pata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Pata.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Pata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pata.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Pata.Location = new System.Drawing.Point(3, 72);
            this.btn_Pata.Name = "btn_Pata";
            this.btn_Pata.Size = new System.Drawing.Size(70, 63);
            this.btn_Pata.TabIndex = 1;
            this.btn_Pata.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Pata.UseVisualStyleBackColor = false;
            this.btn_Pata.Click += new System.EventHandler(this.MenuClick_Pata);
            this.btn_Pata.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Poto
            // 
            this.btn_Poto.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Poto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Poto.BackgroundImage")));
            this.btn_Poto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Poto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Poto.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Poto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Poto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Poto.Location = new System.Drawing.Point(3, 141);
            this.btn_Poto.Name = "btn_Poto";
            this.btn_Poto.Size = new System.Drawing.Size(70, 63);
            this.btn_Poto.TabIndex = 2;
            this.btn_Poto.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Poto.UseVisualStyleBackColor = false;
            this.btn_Poto.Click += new System.EventHandler(this.MenuClick_Poto);
            this.btn_Poto.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Pega
            // 
            this.btn_Pega.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Pega.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Pega.BackgroundImage")));
            this.btn_Pega.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Pega.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Pega.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Pega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pega.ForeColor = System.Drawing.Color.Black;
            this.btn_Pega.Location = new System.Drawing.Point(3, 210);
            this.btn_Pega.Name = "btn_Pega";
            this.btn_Pega.Size = new System.Drawing.Size(70, 63);
            this.btn_Pega.TabIndex = 3;
            this.btn_Pega.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Pega.UseVisualStyleBackColor = false;
            this.btn_Pega.Click += new System.EventHandler(this.MenuClick_Pega);
            this.btn_Pega.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Paga
            // 
            this.btn_Paga.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Paga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Paga.BackgroundImage")));
            this.btn_Paga.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Paga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Paga.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Paga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Paga.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Paga.Location = new System.Drawing.Point(3, 279);
            this.btn_Paga.Name = "btn_Paga";
            this.btn_Paga.Size = new System.Drawing.Size(70, 63);
            this.btn_Paga.TabIndex = 4;
            this.btn_Paga.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Paga.UseVisualStyleBackColor = false;
            this.btn_Paga.Click += new System.EventHandler(this.MenuClick_Paga);
            this.btn_Paga.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Stata
            // 
            this.btn_Stata.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Stata.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Stata.BackgroundImage")));
            this.btn_Stata.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Stata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Stata.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Stata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stata.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Stata.Location = new System.Drawing.Point(3, 348);
            this.btn_Stata.Name = "btn_Stata";
            this.btn_Stata.Size = new System.Drawing.Size(70, 63);
            this.btn_Stata.TabIndex = 5;
            this.btn_Stata.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Stata.UseVisualStyleBackColor = false;
            this.btn_Stata.Click += new System.EventHandler(this.MenuClick_Stata);
            this.btn_Stata.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Options
            // 
            this.btn_Options.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Options.BackgroundImage")));
            this.btn_Options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Options.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Options.Location = new System.Drawing.Point(3, 417);
            this.btn_Options.Name = "btn_Options";
            this.btn_Options.Size = new System.Drawing.Size(70, 63);
            this.btn_Options.TabIndex = 7;
            this.btn_Options.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btn_Options.UseVisualStyleBackColor = true;
            this.btn_Options.Click += new System.EventHandler(this.MenuClick_Options);
            this.btn_Options.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Backup
            // 
            this.btn_Backup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Backup.BackgroundImage")));
            this.btn_Backup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Backup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Backup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Backup.Location = new System.Drawing.Point(3, 486);
            this.btn_Backup.Name = "btn_Backup";
            this.btn_Backup.Size = new System.Drawing.Size(70, 63);
            this.btn_Backup.TabIndex = 8;
            this.btn_Backup.UseVisualStyleBackColor = true;
            this.btn_Backup.Click += new System.EventHandler(this.MenuClick_Save);
            this.btn_Backup.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Quit
            // 
            this.btn_Quit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Quit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Quit.BackgroundImage")));
            this.btn_Quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Quit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Quit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Quit.Location = new System.Drawing.Point(3, 624);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(70, 65);
            this.btn_Quit.TabIndex = 6;
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.MenuClick_Quit);
            this.btn_Quit.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // btn_Report
            // 
            this.btn_Report.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Report.BackgroundImage")));
            this.btn_Report.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Report.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_Report.Location = new System.Drawing.Point(3, 555);
            this.btn_Report.Name = "btn_Report";
            this.btn_Report.Size = new System.Drawing.Size(70, 63);
            this.btn_Report.TabIndex = 9;
            this.btn_Report.UseVisualStyleBackColor = true;
            this.btn_Report.Click += new System.EventHandler(this.MenuClick_Report);
            this.btn_Report.MouseHover += new System.EventHandler(this.Event_ToolTips);
            // 
            // sfd_SaveDB
            // 
            this.sfd_SaveDB.Filter = "Base de données (*.mdb)|*.mdb|Tous les fichiers (*.*)|*.*";
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Menu});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(972, 24);
            this.ms_Menu.TabIndex = 6;
            this.ms_Menu.Text = "menuStrip1";
            // 
            // tsmi_Menu
            // 
            this.tsmi_Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Cala,
            this.tsMenu_Pata,
            this.tsMenu_Poto,
            this.tsMenu_Pega,
            this.tsMenu_Paga,
            this.tsMenu_Stata,
            this.toolStripSeparator3,
            this.tsMenu_Backup,
            this.tsMenu_Options,
            this.toolStripSeparator4,
            this.tsMenu_Quit});
            this.tsmi_Menu.Name = "tsmi_Menu";
            this.tsmi_Menu.Size = new System.Drawing.Size(45, 20);
            this.tsmi_Menu.Text = "&Menu";
            // 
            // tsMenu_Cala
            // 
            this.tsMenu_Cala.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Cala.Image")));
            this.tsMenu_Cala.Name = "tsMenu_Cala";
            this.tsMenu_Cala.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Cala.Text = "&Agenda";
            this.tsMenu_Cala.Click += new System.EventHandler(this.MenuClick_Cala);
            // 
            // tsMenu_Pata
            // 
            this.tsMenu_Pata.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Pata.Image")));
            this.tsMenu_Pata.Name = "tsMenu_Pata";
            this.tsMenu_Pata.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Pata.Text = "&Fiches médicales";
            this.tsMenu_Pata.Click += new System.EventHandler(this.MenuClick_Pata);
            // 
            // tsMenu_Poto
            // 
            this.tsMenu_Poto.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Poto.Image")));
            this.tsMenu_Poto.Name = "tsMenu_Poto";
            this.tsMenu_Poto.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Poto.Text = "&Photos";
            this.tsMenu_Poto.Click += new System.EventHandler(this.MenuClick_Poto);
            // 
            // tsMenu_Pega
            // 
            this.tsMenu_Pega.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Pega.Image")));
            this.tsMenu_Pega.Name = "tsMenu_Pega";
            this.tsMenu_Pega.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Pega.Text = "P&rescriptions";
            this.tsMenu_Pega.Click += new System.EventHandler(this.MenuClick_Pega);
            // 
            // tsMenu_Paga
            // 
            this.tsMenu_Paga.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Paga.Image")));
            this.tsMenu_Paga.Name = "tsMenu_Paga";
            this.tsMenu_Paga.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Paga.Text = "&Honoraires";
            this.tsMenu_Paga.Click += new System.EventHandler(this.MenuClick_Paga);
            // 
            // tsMenu_Stata
            // 
            this.tsMenu_Stata.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Stata.Image")));
            this.tsMenu_Stata.Name = "tsMenu_Stata";
            this.tsMenu_Stata.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Stata.Text = "&Statistiques";
            this.tsMenu_Stata.Click += new System.EventHandler(this.MenuClick_Stata);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
            // 
            // tsMenu_Backup
            // 
            this.tsMenu_Backup.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Backup.Image")));
            this.tsMenu_Backup.Name = "tsMenu_Backup";
            this.tsMenu_Backup.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Backup.Text = "&Backup de la  base de données...";
            this.tsMenu_Backup.Click += new System.EventHandler(this.MenuClick_Save);
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Options.Image")));
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Options.Text = "&Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // tsMenu_Quit
            // 
            this.tsMenu_Quit.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Quit.Image")));
            this.tsMenu_Quit.Name = "tsMenu_Quit";
            this.tsMenu_Quit.Size = new System.Drawing.Size(234, 22);
            this.tsMenu_Quit.Text = "&Quitter";
            this.tsMenu_Quit.Click += new System.EventHandler(this.MenuClick_Quit);
            // 
            // tt_Tips
            // 
            this.tt_Tips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tlp_MenuUD
            // 
            this.tlp_MenuUD.ColumnCount = 10;
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_MenuUD.Location = new System.Drawing.Point(82, 43);
            this.tlp_MenuUD.Name = "tlp_MenuUD";
            this.tlp_MenuUD.RowCount = 1;
            this.tlp_MenuUD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_MenuUD.Size = new System.Drawing.Size(698, 70);
            this.tlp_MenuUD.TabIndex = 8;
            this.tlp_MenuUD.Visible = false;
            // 
            // ni_NotifyIcon
            // 
            this.ni_NotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ni_NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("ni_NotifyIcon.Icon")));
            this.ni_NotifyIcon.Text = "Phoenix Suite";
            this.ni_NotifyIcon.BalloonTipClosed += new System.EventHandler(this.Event_ClosedBaloon);
            this.ni_NotifyIcon.BalloonTipClicked += new System.EventHandler(this.MouseClick_Baloon);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 716);
            this.Controls.Add(this.tlp_MenuLR);
            this.Controls.Add(this.tlp_MenuUD);
            this.Controls.Add(this.ms_Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.ms_Menu;
            this.MinimumSize = new System.Drawing.Size(980, 750);
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix Suite";
            this.Load += new System.EventHandler(this.Event_FrameLoad);
            this.tlp_MenuLR.ResumeLayout(false);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
