using System;
using System.IO;

namespace Utils.Logs
{
    public enum LogType
    {
        APPLICATIVE,
        Exception
    }

    public class Log
    {
        private static readonly Log vInstance = new Log();
        private readonly string vPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Phoenix.log");

        public static Log Instance
        {
            get
            {
                return vInstance;
            }
        }

        /// <summary>
        /// Ajoute une ligne datée au fichier de log: x est une exception ou un message, sender l'objet ou le type qui écrit.
        /// </summary>
        public void Write(object x, object sender, LogType type)
        {
            Type vSender = sender as Type ?? sender.GetType();
            lock (this)
            {
                File.AppendAllText(vPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + type + "] " + vSender.FullName + ": " + x + Environment.NewLine);
            }
        }
    }
}
