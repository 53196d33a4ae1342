/*
 * Starts the application in several stages. First it shows a registration dialog, then checks how
 * old the last database backup is and confirms the database can be reached. Next it loads
 * appointments and statistics behind a splash bar, and finally runs the main form.
 * Options.Instance is the shared state that carries the database path and the backup settings from
 * one stage to the next. Each failure path logs the exception, explains it to the user, and offers
 * to select the database or open the options. Most of these paths then end Main without showing
 * the main form.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;
using System.Data.OleDb;
using PhoenixDLL.GUI;
using PhoenixUserManager.GUI;
using PhoenixCommander.GUI;
using System.IO;
using Utils.Logs;
using Utils.DataBase;
using Components.SplashBar;
using Components.Agenda.Management;

namespace PhoenixCommander
{
    static class Program
    {
        /// <summary>
        /// Windows Forms and its common dialogs need a single-threaded apartment on the main
        /// thread.
        /// </summary>
        [STAThread]

        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The main form is created before the registration dialog so its report button can be
            // disabled if registration is cancelled.
            fr_Main vMain = new fr_Main();
            fr_Inscription vInscription = new fr_Inscription();
            vInscription.ShowDialog();
            if (vInscription.InscriptionCancelled)
            {
                vMain.btn_Report.Enabled = false;
            }

            MeetingSet vAppointements = new MeetingSet();
            try
            {
                if (!Options.Instance.IsFirstInstance)
                {
                    // The backup prompt appears only when more than 30 whole days have passed
                    // since the last save and automatic checking is on. For example, a save 31
                    // days ago gives 31 > 30 and prompts, while one 30 days ago does not.
                    if ((DateTime.Today - Options.Instance.LastDBSave).Days > 30 && Options.Instance.AutomaticDBSave == true)
                    {
                        DialogResult vResult = MessageBox.Show("Cela fait plus de 30 jours que vous n'avez pas sauvegardé la base de données et il serait raisonnable de faire une sauvegarde de la base de données.\r\nVoulez-vous faire une sauvegarde?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (vResult == DialogResult.Yes)
                        {
                            SaveFileDialog vSave = new SaveFileDialog();
                            vSave.Filter = "Base de données (*.mdb)|*.mdb|Tous les fichiers (*.*)|*.*";
                            DateTime vToday = DateTime.Today;
                            // The month and day are not zero-padded, so the fifth of March gives a
                            // name containing "-3-5-GestionPatient.mdb".
                            vSave.FileName = "" + vToday.Year + "-" + vToday.Month + "-" + vToday.Day + "-" + "GestionPatient.mdb";
                            vResult = vSave.ShowDialog();
                            if (vResult != DialogResult.OK)
                            {
                                // Cancelling the save dialog ends Main, so the application closes
                                // without reaching the main form.
                                return;
                            }
                            else
                            {
                                string vFile = vSave.FileName;
                                // The "all files" filter lets the user choose a name without the
                                // extension, so ".mdb" is appended in that case.
                                if (!vFile.EndsWith(".mdb"))
                                {
                                    vFile = vFile + ".mdb";
                                }
                                FileInfo vCurrentFile = new FileInfo(Options.Instance.Path);
                                // The current database file is copied over any existing file at
                                // the target. LastDBSave is updated only if the copy does not
                                // throw.
                                vCurrentFile.CopyTo(vFile, true);
                                Options.Instance.LastDBSave = DateTime.Today;
                            }
                        }
                        // After a successful save, vResult holds the save dialog's OK result. This
                        // branch is therefore reached only when the user declined the backup in
                        // the first question.
                        if (vResult == DialogResult.No)
                        {
                            vResult = MessageBox.Show("Voulez-vous annuler le système de vérification de sauvegarde automatique?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (vResult == DialogResult.No)
                            {
                                Options.Instance.AutomaticDBSave = true;
                            }
                            else
                            {
                                Options.Instance.AutomaticDBSave = false;
                            }
                        }
                    }
                }
                else
                {
                    // On the first launch the backup check is skipped and the flag is cleared, so
                    // the check applies from the next launch onward.
                    Options.Instance.IsFirstInstance = false;
                }

                RegistryManager.ProcessRegistry();
                vAppointements.Path = Options.GetInstance().Path;

                DbSql vHonoraireSql = new OleDbSql(Options.Instance.Path);
                // The query touches the Honoraire table so that a wrong or unreachable database
                // fails here. Such a failure lands in the handlers below before the splash bar
                // starts.
                vHonoraireSql.ExecuteNonQuery("SELECT COUNT(*) FROM Honoraire;");
            }
            catch (FileNotFoundException fnfEx)
            {
                MessageBox.Show("La base de données n'a pas été trouvée. Veuillez indiquer son emplacement...", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log.Instance.Write(fnfEx, typeof(Program), LogType.Exception);

                OpenFileDialog vOpenFile = new OpenFileDialog();
                vOpenFile.Title = "Sélection de la base de données...";
                DialogResult vOpenResult = vOpenFile.ShowDialog();
                if (vOpenResult == DialogResult.OK)
                {
                    Options.GetInstance().Path = vOpenFile.FileName;
                    vAppointements.Path = Options.Instance.Path;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Write(ex, typeof(Program), LogType.Exception);

                DialogResult vDialogFindDatabase = MessageBox.Show("Une erreur est intervenue.\r\n" + ex.Message + "\r\nEst-ce une erreur en rapport avec l'emplacement de la base de données?", "Erreur", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (vDialogFindDatabase == DialogResult.Yes)
                {
                    OpenFileDialog vOpenDb = new OpenFileDialog();
                    vOpenDb.ShowDialog();
                    Options.Instance.Path = vOpenDb.FileName;
                }
                MessageBox.Show("L'application va maintenant se fermer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                StatManager vStatManager = new StatManager();
                
                // There are eight PerformStep calls between ShowSplash and CloseSplash, one after
                // each loading stage.
                SplashBar.ShowSplash(9, 0, 1);
                SplashBar.PerformStep();

                // Appointments are loaded from the path set earlier, either from Options or from
                // the file picked in the FileNotFoundException handler.
                vAppointements.Fill();
                SplashBar.PerformStep();

                vStatManager.CalculateMeetingOnMonth();
                SplashBar.PerformStep();
                vStatManager.CalculateAges();
                SplashBar.PerformStep();
                vStatManager.CalculateWomenAges();
                SplashBar.PerformStep();
                vStatManager.CalculateMenAges();
                SplashBar.PerformStep();
                vStatManager.CalculateAllCount();
                SplashBar.PerformStep();
                vStatManager.CalculateAllAverageAges();
                SplashBar.PerformStep();
                SplashBar.CloseSplash();

                // The loaded statistics and appointments are handed to the main form before it
                // runs.
                vMain.StatManager = vStatManager;
                vMain.MeetingSet = vAppointements;
                
                // Options is marked as able to raise events only after all loading is complete,
                // just before the message loop starts.
                Options.Instance.IsEventable = true;

                // This call blocks until the main form closes.
                Application.Run(vMain);
            }
            catch (OleDbException dbEx)
            {
                Log.Instance.Write(dbEx, typeof(Program), LogType.Exception);
                SplashBar.CloseSplash();
                DialogResult vResult = MessageBox.Show("Une erreur est apparue au niveau de la base de données. La plus part du temps c'est parce que ce n'est pas la bonne base de données qui a été selectionnée dans les options\r\n(" + dbEx.Message + ")\r\nVoulez-vous ouvrir le menu d'options?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (vResult == DialogResult.No)
                {
                    return;
                }
                else
                {
                    try
                    {
                        fr_Options vOption = new fr_Options();
                        vOption.StartPosition = FormStartPosition.CenterScreen;
                        vOption.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        Log.Instance.Write(ex, typeof(Program), LogType.Exception);
                        MessageBox.Show("Une erreur est survenue...\r\n" + ex.Message + "\r\nSi le problème persiste veuillez contacter votre administrateur", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any other failure during loading is logged and reported. The splash bar is
                // closed after the message box, and Main then ends.
                Log.Instance.Write(ex, typeof(Program), LogType.Exception);
                MessageBox.Show("Une erreur est intervenue.\r\n" + ex.Message + "\r\nRedémarrer et si cela se reproduit, contactez votre administrateur", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SplashBar.CloseSplash();
            }

        }
    }
}
