/*
 * Drives the real main window end to end. Each test gets a fresh database from
 * Helpers.MakeDatabase and a shown main window holding a filled MeetingSet and a counted
 * StatManager. It then presses buttons while Dialogs answers, in order, the modal forms and
 * message boxes that open. The user tests register people in the remote user database and rewrite
 * the shared registry key, so they leave users behind and depend on the assembly running its tests
 * one at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;
using PhoenixUserManager.Class;
using Xunit;

public class MainWindowTests : IDisposable
{
    private readonly PhoenixCommander.GUI.fr_Main main;

    public MainWindowTests()
    {
        Helpers.MakeDatabase();
        main = new PhoenixCommander.GUI.fr_Main();
        Options.Instance.DeckVisible = true;
        Options.Instance.DeckPosition = DeckPosition.LEFT;
        MeetingSet meetings = new MeetingSet();
        meetings.Path = Options.Instance.Path;
        meetings.Fill();
        StatManager stats = new StatManager();
        stats.CalculateAllCount();
        main.MeetingSet = meetings;
        main.StatManager = stats;
        main.Show();
        // Switched on only after Show, so the deck options set above are changed while IsEventable
        // is still false.
        Options.Instance.IsEventable = true;
    }

    public void Dispose()
    {
        Options.Instance.IsEventable = false;
        // Helpers.Close hides the notify icon before closing, as Mono cannot show a later window's
        // balloon otherwise.
        Helpers.Close(main);
    }

    private static int Rows(Control window, string grid)
    {
        return ((DataGridView)Helpers.Field(window, grid)).Rows.Count;
    }

    [Fact]
    public void DeckButtons_OpenEachModuleOnceWithItsData()
    {
        // btn_Cala is pressed twice. The count of six children asserted below is what shows that
        // the second press opens no second agenda.
        foreach (string button in new[] { "btn_Cala", "btn_Pata", "btn_Poto", "btn_Pega", "btn_Paga", "btn_Stata", "btn_Cala" })
        {
            Helpers.Click(main, button);
        }
        Application.DoEvents();

        Assert.Equal(6, main.MdiChildren.Length);
        Form Child(string title) => main.MdiChildren.Single(child => child.Text == title);
        // Three rows, because MakeDatabase inserts three meetings: two this year and one last
        // year, and the agenda shows all of them.
        Assert.Equal(3, Rows(Child("Agenda pour la gestion des rendez-vous"), "dgv_Meetings"));
        Form cards = Child("Gestionnaire des fiches médicales");
        Assert.Equal(3, Rows(cards, "dgv_Patients"));
        Assert.Equal(1, Rows(cards, "dgv_Meetings"));
        Assert.NotNull(((PictureBox)Helpers.Field(Child("Gestionnaire des photos"), "pb_Pic")).Image);
        Assert.Equal(1, Rows(Child("Gestionnaire des prescriptions"), "dgv_Prescriptions"));
        DataGridView fees = (DataGridView)Helpers.Field(Child("Gestionnaire des honoraires"), "dgv_Honoraires");
        Assert.Equal(2, fees.Rows.Count);
        Assert.Equal(typeof(double), ((DataTable)fees.DataSource).Columns["Montant"].DataType);
        ListView stats = (ListView)Helpers.Field(Child("Gestionnaire des statistiques"), "lv_Stats");
        Assert.Equal("3", stats.Items[0].SubItems[1].Text);
    }

    [Fact]
    public void Options_MoveTheDeckAtOnceAndKeepIt()
    {
        Control deck = (Control)Helpers.Field(main, "tlp_MenuUD");
        // The answer picks BOTTOM and presses OK. The options form must be modal for Dialogs to
        // catch it, so the click returns only after OK closes it.
        using (new Dialogs(options => { ((ComboBox)Helpers.Field(options, "cb_DeckPosition")).SelectedItem = DeckPosition.BOTTOM; Helpers.Click(options, "btn_OK"); }))
        {
            Helpers.Click(main, "btn_Options");
        }
        Assert.True(deck.Visible);
        Assert.Equal(DockStyle.Bottom, deck.Dock);
        Assert.Equal("BOTTOM", Registry.GetValue(RegistryManager.KeyName, "DeckPosition", null));

        using (new Dialogs(options => { ((CheckBox)Helpers.Field(options, "cb_DeckVisible")).Checked = false; Helpers.Click(options, "btn_OK"); }))
        {
            Helpers.Click(main, "btn_Options");
        }
        Assert.False(deck.Visible);
        Assert.True(((ToolStripMenuItem)Helpers.Field(main, "tsmi_Menu")).Visible);
    }

    [Fact]
    public void Backup_CopiesTheDatabaseWhereTheDialogSays()
    {
        string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        object save = Helpers.Field(main, "sfd_SaveDB");
        // Two answers in order: the save dialog gets the target path with no extension and is
        // confirmed, then the confirmation message is closed. The assertion below expects .mdb
        // added to the name.
        Dialogs dialogs = new Dialogs(dialog => { ((ComboBox)Helpers.Field(save, "fileNameComboBox")).Text = target; Helpers.Click(save, "openSaveButton"); }, message => message.Close());
        using (dialogs)
        {
            Helpers.Click(main, "btn_Backup");
        }
        Assert.Equal(File.ReadAllBytes(Options.Instance.Path), File.ReadAllBytes(target + ".mdb"));
        // Texts[0] is the save dialog and Texts[1] the confirmation message.
        Assert.Contains("La base de données a été sauvegarée!", dialogs.Texts[1]);
    }

    [Fact]
    public void VersionCheck_AnnouncesTheServedVersion()
    {
        NotifyIcon balloon = (NotifyIcon)Helpers.Field(main, "ni_NotifyIcon");
        Assert.Contains("\"" + File.ReadAllText("Version.txt").Trim() + "\"", balloon.BalloonTipText);
        Assert.True(main.btn_Report.Enabled);
    }

    private const string UserKey = @"HKEY_CURRENT_USER\Software\PhoenixUserManag";

    private static UserManager User()
    {
        // Same argument order as fr_Inscription's call: an empty password, then the host, database
        // and user names.
        return new UserManager("PhoenixUserManag", "", "usermanager.example", "Phoenix", "Phoenix");
    }

    /// <summary>
    /// Fills the fields that fr_Inscription and its subclasses share, found through the base types
    /// by Helpers.Field. It then presses btn_Inscription, which fr_SearchUser relabels but keeps.
    /// </summary>
    private static Action<Form> Identify(string lastName)
    {
        return form =>
        {
            ((TextBox)Helpers.Field(form, "tb_LastName")).Text = lastName;
            ((TextBox)Helpers.Field(form, "tb_FirstName")).Text = "Jean";
            ((DateTimePicker)Helpers.Field(form, "dtp_Birth")).Value = new DateTime(1970, 5, 17);
            Helpers.Click(form, "btn_Inscription");
        };
    }

    [Fact]
    public void Inscription_WarnsOfTheRegistryUserThenRegisters()
    {
        string lastName = "Dupont-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // With an ID already in the registry, the first dialog expected is the warning about an
        // existing registry user.
        Registry.SetValue(UserKey, "ID", "0");
        Dialogs dialogs = new Dialogs(warning => warning.Close(), Identify(lastName), registered => registered.Close());
        using (dialogs)
        using (PhoenixCommander.GUI.fr_InscriptionForm inscription = new PhoenixCommander.GUI.fr_InscriptionForm())
        {
            inscription.Show();
            Helpers.Click(inscription, "btn_Inscription");
        }

        Assert.Contains("La base de registre contient déjà", dialogs.Texts[0]);
        UserManager user = User();
        // Register stored the new ID in the registry. Reading it back must give the same person,
        // with the birth date written as 17/05/1970.
        user.Fill(user.GetIDInRegistry());
        Assert.Equal("Jean " + lastName + " (né(e) le 17/05/1970)", user.FullNameAndBirth);
        Assert.Throws<ArgumentException>(() => user.Fill(-1));
    }

    [Fact]
    public void Report_OfAnUnknownUser_LeadsToTheReactivation()
    {
        string lastName = "Durand-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        User().Register(lastName, "Jean", new DateTime(1970, 5, 17));
        string id = (string)Registry.GetValue(UserKey, "ID", null);
        // The real ID is kept in id and replaced with -1, so the report finds no user and offers
        // reactivation.
        Registry.SetValue(UserKey, "ID", "-1");

        // Dialogs are answered in this order: the question (Yes), the inscription form
        // (Reactivate), the search form (filled), the found message, then the inscription form.
        // That order makes Texts[3] the found message.
        Dialogs dialogs = new Dialogs(question => question.DialogResult = DialogResult.Yes, inscription => Helpers.Click(inscription, "btn_Reactivate"), Identify(lastName), found => found.Close(), inscription => inscription.Close());
        using (dialogs)
        {
            Helpers.Click(main, "btn_Report");
        }

        Assert.Contains("Nous ne vous trouvons pas", dialogs.Texts[0]);
        Assert.Contains("réactivée", dialogs.Texts[3]);
        Assert.Equal(id, Registry.GetValue(UserKey, "ID", null));
    }

    [Fact]
    public void Report_IsStoredWithItsUserButNotWhenEmpty()
    {
        User().Register("Petit", "Jean", new DateTime(1970, 5, 17));
        string text = "Rapport " + Guid.NewGuid();
        // After the empty-report message closes, the report form is on top again and is no longer
        // the last form seen. Dialogs therefore records it once more, and the third answer fills
        // that same form.
        Dialogs dialogs = new Dialogs(report => Helpers.Click(report, "btn_Send"), empty => empty.Close(),
            report => { ((TextBox)Helpers.Field(report, "tb_Report")).Text = text; Helpers.Click(report, "btn_Send"); }, sent => sent.Close());
        using (dialogs)
        {
            Helpers.Click(main, "btn_Report");
        }

        Assert.Contains("Le rapport est vide!", dialogs.Texts[1]);
        using (MySqlConnection connection = new MySqlConnection("Server=usermanager.example;Database=Phoenix;User ID=Phoenix"))
        {
            connection.Open();
            MySqlCommand count = new MySqlCommand("SELECT COUNT(*) FROM Reports WHERE Text = @Text AND UserID = @UserID;", connection);
            count.Parameters.AddWithValue("@Text", text);
            count.Parameters.AddWithValue("@UserID", User().GetIDInRegistry());
            Assert.Equal(1L, count.ExecuteScalar());
        }
    }
}
