/*
 * Reads two comma-separated command-line arguments and fills any gaps from defaults and the
 * application settings. It stores the server, database, credentials and eight context values in
 * GlobalSettings, builds the SQL connection string from them and then runs the main FrmImpExp
 * window. GlobalSettings.Conn is set before any form exists, because the forms read it for every
 * database call.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace EksportImport
{
    /// <summary>
    /// Program EksportImport
    /// </summary>
    static class Program
    {
        #region Algorytmy
        public static string passPhrase = "<passphrase>";
        public static string saltValue = "<salt>";
        public static string hashAlgorithm = "SHA1";

        /// <summary>
        /// Iteracje
        /// </summary>
        public static int passwordIterations = 15;

        /// <summary>
        /// Wektor inicjalizacyjny - lepiej nie zmieniać
        /// </summary>
        public static string initVector = "<init-vector-16>"; // must be 16 bytes

        /// <summary>
        /// Rozmiar klucza, moze mieć wartość 128, 192, and 256
        /// </summary>
        public static int keySize = 256;
        #endregion 
        /// <summary>
        /// Główna metoda aplikacji
        /// </summary>
        [STAThread]
        [Obsolete("Do zmiany waproking")]
        static void Main()
        {
            // GetCommandLineArgs puts the program path at index 0. The array has at least 10 slots
            // so that indexes 1 and 2 exist and read as null when no arguments were given; for
            // example, no arguments gives length 1 and both defaults below apply.
            string[] pArgs = new string[Math.Max(10, System.Environment.GetCommandLineArgs().Length)];            
            int zm = 0;

            #region Zmienne wejsciowe            
            
            zm = 0;
            foreach (string arg in System.Environment.GetCommandLineArgs())
            {
                pArgs[zm] = arg;
                zm++;
            }
            if (pArgs[1] == null)
            {
                pArgs[1] = ".\\SQL2012,SELSABEX," + ConfigurationManager.AppSettings["SqlUzytkownik"] + "," + ConfigurationManager.AppSettings["SqlHaslo"];
            }
            if (pArgs[2] == null)
            {
                pArgs[2] = "1,1,225,3000001,7555,7777,4, 22, 1";
            }
            #endregion

            #region Tokenizacja elementow
            char separator = ',';
            string Srv = pArgs[1];
            string IdGH = pArgs[2];
            // Split does not trim, so spaces inside the values are kept. Server needs at least two
            // parts and Id at least eight, or the indexing below throws.
            string[] Server = Srv.Split(separator);
            string[] Id = IdGH.Split(separator);
            GlobalSettings.Server = Server[0];
            GlobalSettings.BazaDanych = Server[1];
            // The length test runs first, so Server[2] and Server[3] are read only when they
            // exist. Example: srv,db is resized to four parts and gets the user and password from
            // the settings, and srv,db,usr with an empty password is handled the same way.
            if (Server.Length < 4 || Server[2].Length == 0 || Server[3].Length == 0)
            {
                Array.Resize(ref Server, 4);
                Server[2] = ConfigurationManager.AppSettings["SqlUzytkownik"];
                Server[3] = ConfigurationManager.AppSettings["SqlHaslo"];
            }
            GlobalSettings.SqlUzytkownik = Server[2];
            GlobalSettings.SqlHaslo = Server[3];

            GlobalSettings.IdFirmy = Id[0];
            GlobalSettings.IdMagazynu = Id[1];
            GlobalSettings.IdObiektu = Id[2];
            GlobalSettings.IdUzytkownika = Id[3];
            GlobalSettings.ZakresOd = Id[4];
            GlobalSettings.ZakresDo = Id[5];
            GlobalSettings.Kontekst = Id[6];
            GlobalSettings.IdNadrzednego = Id[7];

            GlobalSettings.Conn = "Data Source=" + GlobalSettings.Server + ";USER ID=" + GlobalSettings.SqlUzytkownik + ";" + "Password=" + GlobalSettings.SqlHaslo + ";Initial Catalog=" + GlobalSettings.BazaDanych + ";app='Syvafen WAPRO - ImportExport';Connect Timeout=60";
            #endregion            

            Application.EnableVisualStyles();

            // Must run before the first window is created, which happens in Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmImpExp());
            
        }      
    }
}
