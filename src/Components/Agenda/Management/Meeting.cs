/*
 * Holds one appointment row: patient ID, display name, appointment date and Motif text, filled by
 * MeetingSet.Fill.
 */
using System;

namespace Components.Agenda.Management
{
    /// <summary>
    /// Un rendez-vous d'un patient.
    /// </summary>
    public class Meeting
    {
        public int PatientID { get; set; }

        public string Patient { get; set; }

        public DateTime Date { get; set; }

        public string Motif { get; set; }
    }
}
