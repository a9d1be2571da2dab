/*
 * Keeps process-wide settings in private static fields, each exposed through a plain get and set
 * property with no validation, defaults or change notification. Every reader in the process sees
 * the last value assigned, and string settings read as null until some caller sets them.
 * KonfiguracjaEmail reads Conn every time it opens a database connection, so Conn must be assigned
 * before that form or its mail method is used. PodajParametryGlo formats part of the values as
 * text.
 */
using System;

namespace EksportImport
{
    internal class GlobalSettings
    {
        /// <summary>
        /// All string fields start as null. Nothing in this class assigns them, so their values
        /// come only from callers of the setters.
        /// </summary>
        private static string _server;
        private static string _bazaDanych;
        private static string _sqlUzytkownik;
        private static string _sqlHaslo;
        private static string _conn;
        private static string _IdFirmy;
        private static string _IdMagazynu;
        private static string _IdObiektu;
        private static string _IdUzytkownika;
        /// <summary>
        /// Both range values are held as raw strings. Nothing here parses them or checks one
        /// against the other, so their format is whatever the caller stored.
        /// </summary>
        private static string _ZakresOd;
        private static string _ZakresDo;
        private static string _Kontekst;
        private static string _IdNadrzednego;
        private static string _Nip;
        /// <summary>
        /// Starts as false, the default for a bool field, until FormatKS is set.
        /// </summary>
        private static Boolean _formatKS;

        public static string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        public static string BazaDanych
        {
            get { return _bazaDanych; }
            set { _bazaDanych = value; }
        }
        public static string SqlUzytkownik
        {
            get { return _sqlUzytkownik; }
            set { _sqlUzytkownik = value; }
        }
        public static string SqlHaslo
        {
            get { return _sqlHaslo; }
            set { _sqlHaslo = value; }
        }
        /// <summary>
        /// Connection string passed as-is to every SqlConnection of the program. It is not
        /// built from Server, BazaDanych, SqlUzytkownik or SqlHaslo here, so changing those alone
        /// does not change where queries go.
        /// </summary>
        public static string Conn
        {
            get { return _conn; }
            set { _conn = value; }
        }
        public static string IdFirmy
        {
            get { return _IdFirmy; }
            set { _IdFirmy = value; }
        }
        public static string IdMagazynu
        {
            get { return _IdMagazynu; }
            set { _IdMagazynu = value; }
        }
        public static string IdObiektu
        {
            get { return _IdObiektu; }
            set { _IdObiektu = value; }
        }
        public static string IdUzytkownika
        {
            get { return _IdUzytkownika; }
            set { _IdUzytkownika = value; }
        }
        public static string ZakresOd
        {
            get { return _ZakresOd; }
            set { _ZakresOd = value; }
        }
        public static string ZakresDo
        {
            get { return _ZakresDo; }
            set { _ZakresDo = value; }
        }
        public static string Kontekst
        {
            get { return _Kontekst; }
            set { _Kontekst = value; }
        }
        public static string IdNadrzednego
        {
            get { return _IdNadrzednego; }
            set { _IdNadrzednego = value; }
        }
        public static string NIP
        {
            get { return _Nip; }
            set { _Nip = value; }
        }
        /// <summary>
        /// Builds a multi-line summary with CRLF line breaks. Unset fields concatenate as empty
        /// text, so the output is never null, e.g. "Id firmy: \r\n". NIP and FormatKS are not
        /// included.
        /// </summary>
        public static string PodajParametryGlo()
        {
            // The fields are read directly rather than through the properties. CRLF follows every
            // entry including the last, so the text always ends with a line break.
            return "Id firmy: " + _IdFirmy + "\r\n" +
                "Id magazynu: " + _IdMagazynu + "\r\n" +
                "Id obiektu: " + _IdObiektu + "\r\n" +
                "Id uzytkownika: " + _IdUzytkownika + "\r\n" +
                "Zakres daty od: " + _ZakresOd + "\r\n" +
                "Zakres daty do: " + _ZakresDo + "\r\n" +
                "Kontekst: " + _Kontekst + "\r\n" +
                "Id nadrzednego: " + _IdNadrzednego + "\r\n";
        }
        public static Boolean FormatKS
        {
            get { return _formatKS; }
            set { _formatKS = value; }
        }

    }
}
