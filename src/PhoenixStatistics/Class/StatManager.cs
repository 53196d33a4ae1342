/*
 * Computes appointment and patient statistics from the database at Options.Instance.Path into
 * public fields that a display form reads. Each Calculate method runs its own queries and sets
 * only its own fields, so callers choose which ones to run; fields not yet computed hold zeros.
 * ReadAges turns birth dates into whole ages, optionally filtered on Sexe, and Slices and Average
 * reduce those lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PhoenixDLL.Class;
using Utils.DataBase;

namespace PhoenixStatistics.Class
{
    /// <summary>
    /// Statistiques calculées sur la base de données des options: rendez-vous par mois de l'année en cours,
    /// âges des patients par tranches de 10 ans (tous, femmes, hommes), nombres et âges moyens.
    /// </summary>
    public class StatManager
    {
        public int[] MeetingOnMonth = new int[12];
        public int[] Ages = new int[10];
        public int[] WomenAges = new int[10];
        public int[] MenAges = new int[10];
        public int PatientCount;
        public int WomenCount;
        public int MenCount;
        public int MeetingCount;
        public double AverageAge;
        public double WomenAverageAge;
        public double MenAverageAge;

        public void CalculateMeetingOnMonth()
        {
            // A new array replaces the old one, so arrays a caller already holds keep their
            // earlier counts.
            MeetingOnMonth = new int[12];
            foreach (DataRow vRow in Query("SELECT DateRendezVous FROM RendezVous;").Rows)
            {
                DateTime vDate = Convert.ToDateTime(vRow[0]);
                if (vDate.Year == DateTime.Today.Year)
                {
                    // Only the current calendar year counts; months 1 to 12 map to indexes 0 to
                    // 11.
                    MeetingOnMonth[vDate.Month - 1]++;
                }
            }
        }

        public void CalculateAges()
        {
            Ages = Slices(ReadAges(""));
        }

        public void CalculateWomenAges()
        {
            WomenAges = Slices(ReadAges(" WHERE Sexe = 'F'"));
        }

        public void CalculateMenAges()
        {
            MenAges = Slices(ReadAges(" WHERE Sexe = 'M'"));
        }

        public void CalculateAllCount()
        {
            // Patients whose Sexe is neither F nor M count only in PatientCount, so it can exceed
            // WomenCount plus MenCount.
            PatientCount = ReadAges("").Count;
            WomenCount = ReadAges(" WHERE Sexe = 'F'").Count;
            MenCount = ReadAges(" WHERE Sexe = 'M'").Count;
            MeetingCount = Query("SELECT DateRendezVous FROM RendezVous;").Rows.Count;
        }

        public void CalculateAllAverageAges()
        {
            AverageAge = Average(ReadAges(""));
            WomenAverageAge = Average(ReadAges(" WHERE Sexe = 'F'"));
            MenAverageAge = Average(ReadAges(" WHERE Sexe = 'M'"));
        }

        private DataTable Query(string query)
        {
            return new OleDbSql(Options.Instance.Path).ExecuteQuery(query);
        }

        private List<int> ReadAges(string where)
        {
            List<int> vAges = new List<int>();
            DateTime vToday = DateTime.Today;
            foreach (DataRow vRow in Query("SELECT DateNaissance FROM Patient" + where + ";").Rows)
            {
                DateTime vBirth = Convert.ToDateTime(vRow[0]);
                int vAge = vToday.Year - vBirth.Year;
                // Subtracts one when this year's birthday has not come yet: someone born 30 years
                // back, on a later day of the year than today, gets 30 - 1 = 29.
                if (vBirth > vToday.AddYears(-vAge))
                {
                    vAge--;
                }
                vAges.Add(vAge);
            }
            return vAges;
        }

        private static int[] Slices(List<int> ages)
        {
            int[] vSlices = new int[10];
            foreach (int vAge in ages)
            {
                // Ten-year slices: age 47 goes to 47 / 10 = 4, and age 103 goes to Math.Min(10, 9)
                // = 9, the open-ended last slice.
                vSlices[Math.Min(vAge / 10, 9)]++;
            }
            return vSlices;
        }

        private static double Average(List<int> ages)
        {
            double vSum = 0;
            foreach (int vAge in ages)
            {
                vSum += vAge;
            }
            // An empty list gives 0 rather than dividing by zero.
            return ages.Count == 0 ? 0 : vSum / ages.Count;
        }
    }
}
