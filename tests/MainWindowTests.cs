using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;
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
        Options.Instance.IsEventable = true;
    }

    public void Dispose()
    {
        Options.Instance.IsEventable = false;
        Helpers.Close(main);
    }

    private static int Rows(Control window, string grid)
    {
        return ((DataGridView)Helpers.Field(window, grid)).Rows.Count;
    }

    [Fact]
    public void DeckButtons_OpenEachModuleOnceWithItsData()
    {
        foreach (string button in new[] { "btn_Cala", "btn_Pata", "btn_Poto", "btn_Pega", "btn_Paga", "btn_Stata", "btn_Cala" })
        {
            Helpers.Click(main, button);
        }
        Application.DoEvents();

        Assert.Equal(6, main.MdiChildren.Length);
        Form Child(string title) => main.MdiChildren.Single(child => child.Text == title);
        Assert.Equal(3, Rows(Child("Agenda pour la gestion des rendez-vous"), "dgv_Meetings"));
        Form cards = Child("Gestionnaire des fiches médicales");
        Assert.Equal(3, Rows(cards, "dgv_Patients"));
        Assert.Equal(1, Rows(cards, "dgv_Meetings"));
        Assert.NotNull(((PictureBox)Helpers.Field(Child("Gestionnaire des photos"), "pb_Pic")).Image);
        Assert.Equal(1, Rows(Child("Gestionnaire des prescriptions"), "dgv_Prescriptions"));
        Assert.Equal(2, Rows(Child("Gestionnaire des honoraires"), "dgv_Honoraires"));
        ListView stats = (ListView)Helpers.Field(Child("Gestionnaire des statistiques"), "lv_Stats");
        Assert.Equal("3", stats.Items[0].SubItems[1].Text);
    }

    [Fact]
    public void Options_MoveTheDeckAtOnceAndKeepIt()
    {
        Control deck = (Control)Helpers.Field(main, "tlp_MenuUD");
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
        Dialogs dialogs = new Dialogs(dialog => { ((ComboBox)Helpers.Field(save, "fileNameComboBox")).Text = target; Helpers.Click(save, "openSaveButton"); }, message => message.Close());
        using (dialogs)
        {
            Helpers.Click(main, "btn_Backup");
        }
        Assert.Equal(File.ReadAllBytes(Options.Instance.Path), File.ReadAllBytes(target + ".mdb"));
        Assert.Contains("La base de données a été sauvegarée!", dialogs.Texts[1]);
    }

    [Fact]
    public void VersionCheck_AnnouncesTheServedVersion()
    {
        NotifyIcon balloon = (NotifyIcon)Helpers.Field(main, "ni_NotifyIcon");
        Assert.Contains("\"" + File.ReadAllText("Version.txt").Trim() + "\"", balloon.BalloonTipText);
        Assert.True(main.btn_Report.Enabled);
    }
}
