/*
 * Lets the user choose between reactivating an existing registration and creating a new one,
 * opening a dialog for each choice. The buttons wired in the designer call the two click handlers
 * below. Registration first checks the registry for a stored user through a user manager built
 * when the form is created.
 */
using System;
using System.Windows.Forms;

namespace PhoenixCommander.GUI
{
    public partial class fr_InscriptionForm : Form
    {
        /// <summary>
        /// Built once per form instance from four application settings. Only Click_Inscription uses
        /// it.
        /// </summary>
        PhoenixUserManager.Class.UserManager vUserManager = new PhoenixUserManager.Class.UserManager("PhoenixUserManag", System.Configuration.ConfigurationManager.AppSettings["UserManagerPassword"], System.Configuration.ConfigurationManager.AppSettings["UserManagerHostName"], System.Configuration.ConfigurationManager.AppSettings["UserManagerDataBase"], System.Configuration.ConfigurationManager.AppSettings["UserManagerUser"]);

        public fr_InscriptionForm()
        {
            InitializeComponent();
        }

        private void Click_Reactivate(object sender, EventArgs e)
        {
            PhoenixUserManager.GUI.fr_SearchUser vSearchUser = new PhoenixUserManager.GUI.fr_SearchUser();
            // The Software property is set before the dialog is shown modally.
            vSearchUser.Software = "Phoenix";
            vSearchUser.ShowDialog();
        }

        private void Click_Inscription(object sender, EventArgs e)
        {
            try
            {
                // When the registry already holds a user, that user's name and birth details are
                // shown as a warning. The registration dialog then opens whichever button the user
                // picks.
                if (vUserManager.RegistryContainsUser())
                {
                    PhoenixUserManager.Class.UserManager vRegistryUser = vUserManager.GetRegistryUser();
                    MessageBox.Show("La base de registre contient déjà des informations sur un utilisateur.\r\n" + vRegistryUser.FullNameAndBirth, "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                PhoenixUserManager.GUI.fr_Inscription vInscription = new PhoenixUserManager.GUI.fr_Inscription();
                vInscription.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the registry lookup or from opening the dialog is shown with
                // its message instead of leaving the handler.
                MessageBox.Show("Une erreur est intervenue... Impossible de s'inscrire (" + ex.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
