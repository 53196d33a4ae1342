using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using PhoenixDLL.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    /// <summary>
    /// Makes a patients' database from the schema that ships with the program, and points the options at it.
    /// </summary>
    public static string MakeDatabase()
    {
        // Each call makes a new file under a new name, so no test sees another's data. The files
        // are left in the temp folder.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
        // Seeded dates are relative to the current year, so the "this year" statistics and ages
        // hold on any run. Lucie is always 5.
        int year = DateTime.Today.Year;
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
        {
            connection.Open();
            new SqliteCommand(File.ReadAllText("GestionPatient.sql") +
                "INSERT INTO Patient VALUES (1, 'Martin', 'Claire', '1980-01-01', 'F'), (2, 'Durand', 'Paul', '1950-01-01', 'M'), (3, 'Petit', 'Lucie', '" + (year - 5) + "-01-01', 'F');" +
                "INSERT INTO RendezVous VALUES (1, 1, '" + year + "-03-02 09:30', 'Contrôle'), (2, 2, '" + year + "-03-20 14:00', 'Douleurs'), (3, 1, '" + (year - 1) + "-03-05 10:00', 'Vaccin');" +
                "INSERT INTO Honoraire VALUES (1, 1, '" + year + "-03-02', 25), (2, 2, '" + year + "-03-20', 50);" +
                "INSERT INTO Prescription VALUES (1, 2, '" + year + "-03-20', 'Paracétamol');" +
                "INSERT INTO Photo VALUES (1, 1, '" + Path.GetFullPath("../../../../src/PhoenixCommander/Resources/blank.png") + "');", connection).ExecuteNonQuery();
        }
        // Pooled connections would keep the new file open after the using block. Clearing them
        // lets the program open it fresh.
        SqliteConnection.ClearAllPools();
        // Events stay off while the path changes. MainWindowTests turns them on only after its
        // window is shown.
        Options.Instance.IsEventable = false;
        Options.Instance.Path = path;
        // Only the main window that the test makes next hears the options change: the program has a single one.
        typeof(Options).GetField("OptionChanged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Options.Instance, null);
        return path;
    }

    /// <summary>
    /// Closes the main window with its balloon: Mono fails to show a balloon while a closed window's is up.
    /// </summary>
    public static void Close(Form main)
    {
        ((NotifyIcon)Field(main, "ni_NotifyIcon")).Visible = false;
        main.Close();
    }

    static Helpers()
    {
        // Each main window reads Version.txt once and leaves the answer open, as the program does a single time.
        System.Net.ServicePointManager.DefaultConnectionLimit = 100;
    }

    public static object Field(object owner, string name)
    {
        // Walks the base types because GetField with NonPublic does not return private fields
        // declared in a base class. For example, fr_SearchUser's tb_LastName is declared in
        // fr_Inscription.
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return field.GetValue(owner);
            }
        }
        // Reached only when no type in the chain declares the field.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    public static void Click(object owner, string button)
    {
        ((Button)Field(owner, button)).PerformClick();
    }
}

/// <summary>
/// Answers, in order, the dialogs that the code under test opens (and the main window that Program runs),
/// keeping each one's title and message; a dialog beyond the answers is closed.
/// </summary>
class Dialogs : IDisposable
{
    public readonly List<string> Texts = new List<string>();
    private readonly Queue<Action<Form>> answers;
    /// <summary>
    /// Forms already open when the helper is made are never answered.
    /// </summary>
    private readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread, so it also ticks while a modal dialog runs its
    /// own loop.
    /// </summary>
    private readonly Timer timer = new Timer { Interval = 200 };
    private Form last;

    public Dialogs(params Action<Form>[] answers)
    {
        this.answers = new Queue<Action<Form>>(answers);
        timer.Tick += Tick;
        timer.Start();
    }

    private void Tick(object sender, EventArgs e)
    {
        Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f is PhoenixCommander.GUI.fr_Main) && !before.Contains(f));
        // The form answered last time is skipped, so each dialog gets exactly one answer even if
        // it is still up on later ticks.
        if (top == null || top == last)
        {
            return;
        }
        last = top;
        // Only a message box's form has this field. Other forms are recorded by their title alone.
        FieldInfo message = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        Texts.Add(top.Text + ": " + (message == null ? "" : message.GetValue(top)));
        // Answered out of the tick: Mono holds a timer's ticks while one runs, and an answer may open the next dialog.
        Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : form => form.Close();
        top.BeginInvoke((MethodInvoker)(() => answer(top)));
    }

    public void Dispose()
    {
        // Stops the answering. Answers still queued are dropped.
        timer.Dispose();
    }
}
