/*
 * Starts the whole program through the PhoenixCommander entry point while Dialogs answers each
 * form in turn, then checks what start-up did with the prepared database. Each test closes the
 * first dialog, the registration form, and Start sets IsFirstInstance to true before every run.
 * The last test calls the StatManager calculations directly, with no window.
 */
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;
using Xunit;

public class StartTests
{
    private static Dialogs Start(params System.Action<Form>[] answers)
    {
        Options.Instance.IsFirstInstance = true;
        Dialogs dialogs = new Dialogs(answers);
        using (dialogs)
        {
            // Invoke returns only when the entry point does, so every answer is given during the
            // call.
            typeof(PhoenixCommander.GUI.fr_Main).Assembly.EntryPoint.Invoke(null, null);
        }
        return dialogs;
    }

    [Fact]
    public void RegistrationCancelled_MainWindowHasTheDataAndNoReport()
    {
        Helpers.MakeDatabase();
        PhoenixCommander.GUI.fr_Main main = null;
        Start(inscription => inscription.Close(), window => Helpers.Close(main = (PhoenixCommander.GUI.fr_Main)window));

        Assert.False(main.btn_Report.Enabled);
        Assert.Equal(3, main.MeetingSet.Count);
        Assert.Equal(3, main.StatManager.PatientCount);
        Assert.False(Options.Instance.IsFirstInstance);
    }

    [Fact]
    public void MissingDatabase_AsksWhereItIs()
    {
        Helpers.MakeDatabase();
        // The database exists, but the option now points elsewhere. Texts[1] should be the
        // not-found message and Texts[2] the file chooser.
        Options.Instance.Path = "/nowhere/GestionPatient.mdb";

        Dialogs dialogs = Start(inscription => inscription.Close(), message => message.Close(), open => open.Close());

        Assert.Contains("La base de données n'a pas été trouvée", dialogs.Texts[1]);
        Assert.StartsWith("Sélection de la base de données", dialogs.Texts[2]);
    }

    [Fact]
    public void DatabaseWithoutHonoraire_ShowsTheErrorAndCloses()
    {
        string path = Helpers.MakeDatabase();
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
        {
            connection.Open();
            new SqliteCommand("DROP TABLE Honoraire;", connection).ExecuteNonQuery();
        }

        Dialogs dialogs = Start(inscription => inscription.Close(), error => error.DialogResult = DialogResult.No, closing => closing.Close());

        Assert.Contains("Honoraire", dialogs.Texts[1]);
        Assert.Contains("L'application va maintenant se fermer!", dialogs.Texts[2]);
        // Exactly three dialogs (registration, error, closing message) means no main window ever
        // opened.
        Assert.Equal(3, dialogs.Texts.Count);
    }

    [Fact]
    public void Statistics_CountAgesAndMonthsOfThisYear()
    {
        Helpers.MakeDatabase();
        StatManager stats = new StatManager();
        stats.CalculateMeetingOnMonth();
        stats.CalculateAges();
        stats.CalculateWomenAges();
        stats.CalculateMenAges();
        stats.CalculateAllCount();
        stats.CalculateAllAverageAges();

        // Index 2 is March when 0 is January. It holds 2 because this year's meetings fall on
        // March 2 and March 20, and last year's March 5 meeting is left out.
        Assert.Equal(2, stats.MeetingOnMonth[2]);
        Assert.Equal(2, stats.WomenCount);
        Assert.Equal(3, stats.MeetingCount);
        int claire = System.DateTime.Today.Year - 1980, paul = claire + 30;
        // Bucket 0 covers ages 0 to 9, where Lucie at 5 falls. A 44-year-old would land in bucket
        // 4.
        Assert.Equal(1, stats.WomenAges[0]);
        Assert.Equal(1, stats.WomenAges[claire / 10]);
        Assert.Equal(1, stats.MenAges[paul / 10]);
        Assert.Equal(1, stats.Ages[paul / 10]);
        // The women are Claire and Lucie. All births are on January 1, so each age is simply the
        // year difference.
        Assert.Equal((claire + 5) / 2.0, stats.WomenAverageAge, 3);
        Assert.Equal((claire + paul + 5) / 3.0, stats.AverageAge, 3);
    }
}
