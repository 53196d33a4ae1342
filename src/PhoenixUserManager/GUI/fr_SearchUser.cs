/*
 * Reuses the registration dialog to look a user up instead of registering one. The constructor
 * only relabels the button and the title, and the overriding handler calls UserManager.Search with
 * the same three fields. A match closes the form, while no match or an exception leaves it open
 * for another try. InscriptionCancelled stays true here: its field is private to the base form,
 * and only the base handler, which this override never calls, clears it.
 */
namespace PhoenixUserManager.GUI
{
    using System;
    using System.Windows.Forms;
    using PhoenixUserManager.Class;

    /// <summary>
    /// Recherche de l'utilisateur dans la base distante du logiciel Software, pour le garder de nouveau dans la base de registre.
    /// </summary>
    public class fr_SearchUser : fr_Inscription
    {
        private string vSoftware;

        public fr_SearchUser()
        {
            this.btn_Inscription.Text = "Rechercher";
            this.Text = "Réactivation de l'inscription";
        }

        public string Software
        {
            get
            {
                return vSoftware;
            }
            set
            {
                vSoftware = value;
            }
        }

        protected override void Click_Inscription(object sender, EventArgs e)
        {
            try
            {
                // Software supplies both the database name and the user name, so it has to be set
                // before the button is clicked.
                UserManager vUserManager = new UserManager("PhoenixUserManag", System.Configuration.ConfigurationManager.AppSettings["UserManagerPassword"], System.Configuration.ConfigurationManager.AppSettings["UserManagerHostName"], vSoftware, vSoftware);
                if (vUserManager.Search(tb_LastName.Text, tb_FirstName.Text, dtp_Birth.Value))
                {
                    MessageBox.Show("Votre inscription a été réactivée: " + vUserManager.FullNameAndBirth, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Aucun utilisateur ne correspond à ces informations.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Impossible de réactiver l'inscription (" + ex.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
