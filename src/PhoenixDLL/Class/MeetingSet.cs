/*
 * Loads every appointment, joined with its patient's names and sorted by date, from the database
 * at Path into this list, replacing what it held.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Components.Agenda.Management;
using Utils.DataBase;

namespace PhoenixDLL.Class
{
    /// <summary>
    /// Les rendez-vous de la base de données située à Path.
    /// </summary>
    public class MeetingSet : List<Meeting>
    {
        private string vPath;

        public string Path
        {
            get
            {
                return vPath;
            }
            set
            {
                vPath = value;
            }
        }

        public void Fill()
        {
            // The query runs before Clear, so if it throws, the list keeps its earlier contents.
            DataTable vTable = new OleDbSql(vPath).ExecuteQuery("SELECT r.PatientID, p.Nom, p.Prenom, r.DateRendezVous, r.Motif FROM RendezVous r INNER JOIN Patient p ON p.ID = r.PatientID ORDER BY r.DateRendezVous;");
            Clear();
            foreach (DataRow vRow in vTable.Rows)
            {
                Meeting vMeeting = new Meeting();
                vMeeting.PatientID = Convert.ToInt32(vRow["PatientID"]);
                // The display name joins the Nom and Prenom columns with one space, in that order.
                vMeeting.Patient = vRow["Nom"] + " " + vRow["Prenom"];
                vMeeting.Date = Convert.ToDateTime(vRow["DateRendezVous"]);
                vMeeting.Motif = vRow["Motif"].ToString();
                Add(vMeeting);
            }
        }
    }
}
