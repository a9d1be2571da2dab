/*
 * Drives the import/export window. On load it reads the company's tax number from the database and
 * decrypts a license file stored beside the executable. If that number is listed in the license,
 * the window shows only the tabs the license switches on. The text export runs a stored procedure
 * that the user names, passes it parameters picked by checkboxes, and writes each row as one
 * separated line in the chosen encoding. It can then mail or upload the file. Radio-button
 * properties turn the separator and encoding choices into values, and each database step opens and
 * closes its own connection from GlobalSettings.Conn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data.OleDb;

namespace EksportImport
{
    public partial class FrmImpExp : Form
    {
        #region Variables
        string fileCSV;
        string dirCSV;
        string fileNameCSV;
        #endregion

        #region Zmienne składowe
        /// <summary>
        /// Designer controls built by InitializeComponent. The chlExTxt* checkboxes decide which
        /// GlobalSettings values ExpToCsvFile sends as procedure parameters. The chlImpTxt*,
        /// chlExXml*, chlImpXml* and chlImpWal* groups use the same naming for the other tabs.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpEksport;
        private System.Windows.Forms.TabPage tpImport;
        private System.Windows.Forms.SaveFileDialog Zapisz;
        private System.Windows.Forms.Button btnPlik;
        private System.Windows.Forms.TextBox exNazwaProcedury;
        private System.Windows.Forms.Button btnEksport;
        private System.Windows.Forms.Label lblNazwaProcedury;
        private System.Windows.Forms.TextBox exTxtSciezka;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tlsLblDB;
        private System.Windows.Forms.ToolStripStatusLabel tstrDB;
        private System.Windows.Forms.Button ExTxtBtnZapisz;
        private System.Windows.Forms.TextBox ImpTxtSciezkaPliku;
        private System.Windows.Forms.Label impLblNazwaProc;
        private System.Windows.Forms.Button ImpBtnPlik;
        private System.Windows.Forms.TextBox impTxtNazwaProc;
        private System.Windows.Forms.OpenFileDialog Otworz;
        private System.Windows.Forms.ToolStripStatusLabel tlsLblSerwer;
        private System.Windows.Forms.ToolStripStatusLabel tstrServer;
        private System.Windows.Forms.CheckBox chkFirstRowColumnNames;
        private System.Windows.Forms.GroupBox gpbSeparator;
        private System.Windows.Forms.TextBox txtSeparatorOtherChar;
        private System.Windows.Forms.RadioButton rdbSeparatorOther;
        private System.Windows.Forms.RadioButton rdbTab;
        private System.Windows.Forms.RadioButton rdbSemicolon;
        private System.Windows.Forms.GroupBox gpbEncoding;
        private System.Windows.Forms.RadioButton rdbUTF8;
        private System.Windows.Forms.RadioButton rdbUTF7;
        private System.Windows.Forms.RadioButton rdbASCII;
        private System.Windows.Forms.RadioButton rdbUnicode;
        private System.Windows.Forms.Button btnSave_Direct;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Label lblTableName;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbIUtf8;
        private System.Windows.Forms.RadioButton rdbIAnsi;
        private System.Windows.Forms.RadioButton rdbIIso88592;
        private System.Windows.Forms.RadioButton rdcp852;
        private System.Windows.Forms.TextBox exNazwaSchematu;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox impTxtSeparator;
        private System.Windows.Forms.RadioButton rdbInny;
        private System.Windows.Forms.RadioButton rdbTabulator;
        private System.Windows.Forms.RadioButton rdbSrednik;
        private System.Windows.Forms.Label lblNazwaSchematu;
        private System.Windows.Forms.Label impLblNazwaSchematu;
        private System.Windows.Forms.TextBox impTxtNazwaSchematu;
        private System.Windows.Forms.GroupBox grpExTxtGl;
        private System.Windows.Forms.GroupBox grpImpTxtGl;
        private System.Windows.Forms.Button btnZapiszKonfImpTxt;
        private System.Windows.Forms.CheckBox ckbxNaglowkiKolumn;
        private System.Windows.Forms.CheckBox chkEksportDomyslny;
        private System.Windows.Forms.CheckBox chkImportDomyslny;
        private System.Windows.Forms.ToolTip tlTp;
        private System.Windows.Forms.TabPage tpEksportXml;
        private System.Windows.Forms.TabPage tpImportXml;
        private System.Windows.Forms.ToolStripStatusLabel tlsStatus;
        private System.Windows.Forms.ToolStripStatusLabel tlsLblStatusVal;
        private System.Windows.Forms.GroupBox grpExXmlGl;
        private System.Windows.Forms.Label lblExXmlProc;
        private System.Windows.Forms.TextBox txtExXmlProc;
        private System.Windows.Forms.TextBox txtExXmlSciezka;
        private System.Windows.Forms.GroupBox grpImpXmlGl;
        private System.Windows.Forms.Label lblImpXmlProc;
        private System.Windows.Forms.TextBox txtImpXmlProc;
        private System.Windows.Forms.TextBox txtImpXmlSciezka;
        private System.Windows.Forms.TextBox txtImpTxtSciezka;
        private System.Windows.Forms.Button btnPlikImpTxt;
        private System.Windows.Forms.Button btnPlikExXml;
        private System.Windows.Forms.Button btnPlikImpXml;
        private System.Windows.Forms.Label lblSciezkaExTxt;
        private System.Windows.Forms.Label lblSciezkaImpTxt;
        private System.Windows.Forms.Button btnZapiszKonfExXml;
        private System.Windows.Forms.Button btnEksportXml;
        private System.Windows.Forms.Label lblSciezkaExXml;
        private System.Windows.Forms.Button btnZapiszKonfImpXml;
        private System.Windows.Forms.Button btnImportXml;
        private System.Windows.Forms.Label lblSciezkaImpXml;
        private System.Windows.Forms.GroupBox grpExXmlParams;
        private System.Windows.Forms.CheckBox chlExXmlZakresDo;
        private System.Windows.Forms.CheckBox chlExXmlZakresOd;
        private System.Windows.Forms.CheckBox chlExXmlIdUzy;
        private System.Windows.Forms.CheckBox chlExXmlIdObiektu;
        private System.Windows.Forms.CheckBox chlExXmlIdMag;
        private System.Windows.Forms.CheckBox chlExXmlIdFirmy;
        private System.Windows.Forms.GroupBox grpExTxtParams;
        private System.Windows.Forms.CheckBox chlExTxtKontekst;
        private System.Windows.Forms.CheckBox chlExTxtZakresDo;
        private System.Windows.Forms.CheckBox chlExTxtZakresOd;
        private System.Windows.Forms.CheckBox chlExTxtIdUzy;
        private System.Windows.Forms.CheckBox chlExTxtIdObiektu;
        private System.Windows.Forms.CheckBox chlExTxtIdMag;
        private System.Windows.Forms.CheckBox chlExTxtIdFirmy;
        private System.Windows.Forms.GroupBox grpImpXmlParams;
        private System.Windows.Forms.CheckBox chlImpXmData;
        private System.Windows.Forms.Label lblSqlRowsLicznik;
        private System.Windows.Forms.GroupBox grpImpTxtSepTxt;
        private System.Windows.Forms.Label lblImpTxtSepTxt;
        private System.Windows.Forms.TextBox txtImpTxtSepTxt;
        private System.Windows.Forms.GroupBox grpImpTxtParams;
        private System.Windows.Forms.CheckBox chlImpTxtKontekst;
        private System.Windows.Forms.CheckBox chlImpTxtZakresDo;
        private System.Windows.Forms.CheckBox chlImpTxtZakresOd;
        private System.Windows.Forms.CheckBox chlImpTxtIdUzy;
        private System.Windows.Forms.CheckBox chlImpTxtIdObiektu;
        private System.Windows.Forms.CheckBox chlImpTxtIdMag;
        private System.Windows.Forms.CheckBox chlImpTxtIdFirmy;
        private System.Windows.Forms.CheckBox chlImpXmlZakresDo;
        private System.Windows.Forms.CheckBox chlImpXmlZakresOd;
        private System.Windows.Forms.CheckBox chlImpXmlIdUzy;
        private System.Windows.Forms.CheckBox chlImpXmlIdObiektu;
        private System.Windows.Forms.CheckBox chlImpXmlIdMag;
        private System.Windows.Forms.CheckBox chlImpXmlIdFirmy;
        private System.Windows.Forms.CheckBox chlImpXmlKontekst;
        private System.Windows.Forms.CheckBox chlExXmlKontekst;
        private System.Windows.Forms.LinkLabel lnklblSyvafen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tpImpWal;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpImpKur;
        private System.Windows.Forms.TextBox txtImpWalProc;
        private System.Windows.Forms.Button btnImpKur;
        private System.Windows.Forms.Label lblNazwaProc;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grpZmienneImpKur;
        private System.Windows.Forms.CheckBox chlImpWalKontekst;
        private System.Windows.Forms.CheckBox chlImpWalZakresDo;
        private System.Windows.Forms.CheckBox chlImpWalZakresOd;
        private System.Windows.Forms.CheckBox chlImpWalIdUzy;
        private System.Windows.Forms.CheckBox chlImpWalIdObiektu;
        private System.Windows.Forms.CheckBox chlImpWalIdMag;
        private System.Windows.Forms.CheckBox chlImpWalIdFirmy;
        private System.Windows.Forms.CheckBox chlImpWalData;
        private System.Windows.Forms.DataGridView dgvKursy;
        private System.Windows.Forms.Button btnImpWalZapKonf;
        private System.Windows.Forms.Label lblDgv;
        private System.Windows.Forms.CheckBox ckbxDodIDUsrToNagTab;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.CheckBox chlExTxtIdNadrzednego;
        private System.Windows.Forms.CheckBox chlImpTxtIdNadrzednego;
        private System.Windows.Forms.CheckBox chlExXmlIdNadrzednego;
        private System.Windows.Forms.CheckBox chlImpXmlIdNadrzednego;
        private System.Windows.Forms.CheckBox chlImpWalIdNadrzednego;
        private System.Windows.Forms.GroupBox grpKodowanieXML;
        private System.Windows.Forms.ComboBox cmbListaKodowania;
        private System.Windows.Forms.CheckBox ckbUzywajKodowania;
        private System.Windows.Forms.ComboBox cmbExTxtSchemat;
        private System.Windows.Forms.ComboBox cmbImpTxtSchemat;
        private System.Windows.Forms.ComboBox cmbExXmlSchemat;
        private System.Windows.Forms.ComboBox cmbImpXmlSchemat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnKonfiguracjaSrvTxt;
        private System.Windows.Forms.GroupBox gbEmailTxt;
        private System.Windows.Forms.TextBox txtAdresDo;
        private System.Windows.Forms.CheckBox chkTXTWyslijEmail;
        private System.Windows.Forms.GroupBox gbEmailXml;
        private System.Windows.Forms.TextBox txtAdresDoXml;
        private System.Windows.Forms.CheckBox chkXmlWyslijEmail;
        private System.Windows.Forms.Button btnKonfiguracjaSrvXml;
        private System.Windows.Forms.Button btnZamknijMain;
        private System.Windows.Forms.GroupBox gbTxtEmFtp;
        private System.Windows.Forms.RadioButton rdbTxtEmail;
        private System.Windows.Forms.RadioButton rdbTxtFtp;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbXmlFtp;
        private System.Windows.Forms.RadioButton rdbXmlEmail;
        private System.Windows.Forms.Label lbTxtAdresDo;
        private System.Windows.Forms.Label lbXmlAdresDo;
        private System.Windows.Forms.CheckBox chlImpTxtSciezka;
        private System.Windows.Forms.CheckBox chlImpXmlSciezka;
        private System.Windows.Forms.Button btViewXML;
        private System.Windows.Forms.RadioButton rbWindows1250;
        private System.Windows.Forms.RadioButton rbWin1250;
        private System.Windows.Forms.PictureBox pictureBox;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public FrmImpExp()
        {
            InitializeComponent();
            // KonfiguracjaModulow binds these pages' schema lists while they are out of tabControl1;
            // under Mono they would lose the list when added back without the form's BindingContext.
            tpImport.BindingContext = tpEksportXml.BindingContext = BindingContext;
        }


        /// <summary>
        /// Takes the decrypted license fields. Elements 1 to 5 are flags for, in order: text
        /// export, text import, XML export, XML import and exchange-rate import. Only the exact
        /// string "1" enables a page, so "0", "true" or a blank value all leave it hidden.
        /// </summary>
        private void KonfiguracjaModulow(string[] _decryptLicArr)
        {

            try
            {
                // All five pages are removed first, so the Add calls below alone decide which tabs
                // exist and in what order. A page switched off in the license therefore never
                // shows, even though the designer placed it.
                tabControl1.TabPages.Remove(tpEksport);
                tabControl1.TabPages.Remove(tpImport);
                tabControl1.TabPages.Remove(tpEksportXml);
                tabControl1.TabPages.Remove(tpImportXml);
                tabControl1.TabPages.Remove(tpImpWal);

                // Example: for the fields "A|B,1,0,1,0,0", text export is added here. Text import
                // is skipped, and XML export is added only if its schema loader finds at least one
                // schema.
                if (_decryptLicArr[1].ToString() == "1")
                {
                    tabControl1.TabPages.Add(tpEksport);
                    ZaladujSchematyExTxt("ExTxt");
                    DomyslnyEksportTxt();
                }

                if (_decryptLicArr[2].ToString() == "1")
                {
                    // The text import page is added only when ZaladujSchematyImpTxt reports a
                    // positive count. The text export and XML import pages are added before their
                    // schemas load, whatever those loaders find.
                    if (ZaladujSchematyImpTxt("ImpTxt") > 0)
                    {
                        tabControl1.TabPages.Add(tpImport);
                        DomyslnyImportTxt();
                    }

                }

                if (_decryptLicArr[3].ToString() == "1")
                {
                    if (ZaladujSchematyExXml("ExXml") > 0)
                    {
                        tabControl1.TabPages.Add(tpEksportXml);
                        DomyslnyEksportXml();
                    }

                }


                // A license with fewer than six fields throws IndexOutOfRangeException at the
                // first missing index. Pages already added stay, and the catch below closes the
                // form.
                if (_decryptLicArr[4].ToString() == "1")
                {
                    tabControl1.TabPages.Add(tpImportXml);
                    ZaladujSchematyImpXml("ImpXml");
                    DomyslnyImportXml();

                }

                if (_decryptLicArr[5].ToString() == "1")
                {
                    tabControl1.TabPages.Add(tpImpWal);
                    DomyslnyImportWal();

                }
            }
            catch (Exception ex)
            {
                // The full exception text comes before the Polish notice, and the form then
                // closes. No partly configured window stays open.
                MessageBox.Show(ex.ToString() + "Nie udało się pobrać informacji o konfiguracji modułu!", @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Returns the company's tax number for GlobalSettings.IdFirmy in the form the license
        /// entries are compared against. On any error it returns an empty string after telling the
        /// user and closing the form.
        /// </summary>
        private string SprLicencje()
        {


            try
            {


                // The value is normalised on the server: spaces and hyphens are removed, the ends
                // are trimmed, and the result is cast to char(10). For example, "123-456-78 90"
                // becomes "1234567890". A shorter value is padded with trailing spaces to ten
                // characters, and the license entry must match that padding exactly.
                string CmdTxt = @"select top 1 cast(rtrim(ltrim(replace(replace(nip,' ',''),'-',''))) as char(10)) as NIP from firma where ID_FIRMY = @Id_Firmy";
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand(CmdTxt, conn);
                SqlParameter pm0 = new SqlParameter("@id_firmy", SqlDbType.Int);
                pm0.Value = GlobalSettings.IdFirmy;
                cmd.Parameters.Add(pm0);
                // A timeout of zero lets the query run with no time limit.
                cmd.CommandTimeout = 0;
                cmd.CommandType = CommandType.Text;
                // A newly built SqlConnection is always closed, so this opens it. The using block
                // below then disposes it even if ExecuteReader throws.
                if (conn.State.ToString() == "Closed")
                {
                    conn.Open();
                }
                using (conn)
                {
                    SqlDataReader dr = cmd.ExecuteReader();
                    String nip = "";
                    // With TOP 1 at most one row arrives. If no firm has that id, the loop never
                    // runs and the method returns the empty string.
                    while (dr.Read())
                    {
                        nip = dr["NIP"].ToString();
                    }
                    conn.Close();
                    return nip.ToString();
                }
            }
            catch (Exception e)
            {
                // Close does not end the method, so the empty string is still returned to
                // Form1_Load, which goes on with its own checks.
                MessageBox.Show(e.Message.ToString() + "\r\nWystąpił błąd podczas odczytu licencji!", @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return "";
            }
        }

        #region Szyfrowanie/deszyfracja
        public string Deszyfruj(string ZaszyfrowanyTxt)
        {
            string deszyfrowanie = EnDe_Cryptor.Decrypt(ZaszyfrowanyTxt, Program.passPhrase, Program.saltValue, Program.hashAlgorithm, Program.passwordIterations, Program.initVector, Program.keySize);
            return deszyfrowanie;
        }

        /// <summary>
        /// Passes the same seven Program settings, in the same order, as Deszyfruj, but calls
        /// EnDe_Cryptor.Encrypt.
        /// </summary>
        public string Szyfruj(string ZaszyfrowanyTxt)
        {
            string szyfrowany = EnDe_Cryptor.Encrypt(ZaszyfrowanyTxt, Program.passPhrase, Program.saltValue, Program.hashAlgorithm, Program.passwordIterations, Program.initVector, Program.keySize);
            return szyfrowany;
        }

        #endregion

        /// <summary>
        /// Returns the whole content of Lic.azx in the startup folder as one string, without
        /// trimming. Any trailing newline in the file is therefore passed on to Deszyfruj. On a
        /// read error it shows the message, closes the form and returns an empty string.
        /// </summary>
        public string CzytajLicencje()
        {
            try
            {
                using (System.IO.StreamReader sr = new StreamReader(Application.StartupPath + @"\Lic.azx"))
                {

                    String line = sr.ReadToEnd();
                    return line;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                Close();
                return "";
            }
        }

        /// <summary>
        /// Field 0 of the license holds the licensed tax numbers separated by '|'. The comparison
        /// is exact and case-sensitive against each entry, and it returns as soon as one entry
        /// matches. Example: "111|222" checked against "222" fails on "111", then returns true on
        /// "222". A field with no '|' is treated as a single entry.
        /// </summary>
        public bool PorownajWieleLicencj(string[] _decryptLicArr, string _nipDB)
        {
            string[] nipyTablica = _decryptLicArr[0].Split('|');
            bool Istnieje = false;

            foreach (string nipPoszczegolny in nipyTablica)
            {
                if (nipPoszczegolny == _nipDB)
                {
                    Istnieje = true;
                    return Istnieje;
                }
                Istnieje = false;
            }
            return Istnieje;

        }



        /// <summary>
        /// The order matters. The database tax number is stored in GlobalSettings.NIP before the
        /// license is read and decrypted, and the module pages are built only after the number is
        /// found in the license.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalSettings.NIP = SprLicencje();
                string decryptLic = Deszyfruj(CzytajLicencje());
                Trace.WriteLine(Szyfruj(@"PL00000000,1,0,0,0,0"));

                // The decrypted license is comma-separated: index 0 is the '|' list of tax numbers
                // and indexes 1 to 5 are the module flags read by KonfiguracjaModulow.
                string[] decryptLicArr = decryptLic.Split(',');
                if (PorownajWieleLicencj(decryptLicArr, GlobalSettings.NIP))
                {
                    // Clears the status bar before the pages are built. The server and database
                    // labels are filled only on this licensed path.
                    UstawStatus("");

                    KonfiguracjaModulow(decryptLicArr);
                    tstrServer.Text = GlobalSettings.Server.ToString();
                    tstrDB.Text = GlobalSettings.BazaDanych.ToString();
                }
                else
                {
                    MessageBox.Show("Nie odnaleziono licencji! \r\n Skontaktuj się z serwisem Syvafen WAPRO.",
                              @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();

                }
            }
            catch
            {
                MessageBox.Show("Nie udało się odczytać pliku licencji!",
                                @"Ostrzeżenie",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        public string FileNameCSV
        {
            get { return fileNameCSV; }
            set { fileNameCSV = value; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Maps the export separator radio buttons to a string. Semicolon wins over tab, then
        /// "other". If none is checked, it falls back to ";".
        /// </summary>
        private string separator
        {
            get
            {
                if (rdbSemicolon.Checked)
                {
                    return ";";
                }
                else if (rdbTab.Checked)
                {
                    return "\t";
                }
                else if (rdbSeparatorOther.Checked)
                {
                    // The custom separator must be exactly one character. Otherwise the getter
                    // warns, switches the choice back to semicolon and returns ";". Because
                    // ExpToCsvFile reads this property for the header and for each field, the
                    // warning appears once, and later reads already see the semicolon choice.
                    if (txtSeparatorOtherChar.Text.Length == 1)
                    {
                        return txtSeparatorOtherChar.Text;
                    }
                    else
                    {
                        MessageBox.Show("Nieprawidłowy separator.", @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        rdbSemicolon.Checked = true;
                        return ";";
                    }
                }
                else
                {
                    return ";";
                }
            }
        }
        /// <summary>
        /// The import counterpart of separator. It returns a char and uses the import tab's own
        /// radio buttons, with the same priority and the same fall-back to ';'.
        /// </summary>
        private char separatorImport
        {
            get
            {
                if (rdbSrednik.Checked)
                {
                    return ';';
                }
                else if (rdbTabulator.Checked)
                {
                    return '\t';
                }
                else if (rdbInny.Checked)
                {
                    if (impTxtSeparator.Text.Length == 1)
                    {
                        // The length check above guarantees one character, so Convert.ToChar
                        // returns that character.
                        return System.Convert.ToChar(impTxtSeparator.Text);
                    }
                    else
                    {
                        MessageBox.Show("Nieprawidłowy separator importu danych.", @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        rdbSrednik.Checked = true;
                        return ';';
                    }
                }
                else
                {
                    return ';';
                }
            }
        }
        /// <summary>
        /// Typing a custom separator selects the "other" option automatically, so the text takes
        /// effect without a second click.
        /// </summary>
        private void txtSeparatorOtherChar_TextChanged(object sender, EventArgs e)
        {
            rdbSeparatorOther.Checked = true;
        }
        /// <summary>
        /// Encoding for the exported text file, checked in the order shown. When nothing is checked
        /// it falls back to UTF-16 little-endian (Encoding.Unicode). With Unicode or UTF8,
        /// StreamWriter writes a byte-order mark at the start of the new file.
        /// </summary>
        private Encoding encodingCSV
        {
            get
            {
                if (rdbUnicode.Checked)
                {
                    return Encoding.Unicode;
                }
                else if (rdbASCII.Checked)
                {
                    return Encoding.ASCII;
                }
                else if (rdbUTF7.Checked)
                {
                    return Encoding.UTF7;
                }
                else if (rdbUTF8.Checked)
                {
                    return Encoding.UTF8;
                }
                else if (rbWindows1250.Checked)
                {
                    // Code page 1250 is fetched by number through Encoding.GetEncoding.
                    return Encoding.GetEncoding(1250);
                }
                else
                {
                    return Encoding.Unicode;
                }
            }
        }
        /// <summary>
        /// Encoding chosen on the text import tab. ANSI maps to Encoding.Default, the platform's
        /// default encoding. ISO-8859-2 is fetched by name and code pages 852 and 1250 by number.
        /// When no option is checked, it uses UTF-8.
        /// </summary>
        private Encoding IEncoding
        {
            get
            {
                if (rdbIIso88592.Checked)
                {
                    return Encoding.GetEncoding("iso-8859-2");
                }
                else if (rdbIAnsi.Checked)
                {
                    return Encoding.Default;
                }
                else if (rdbIUtf8.Checked)
                {
                    return Encoding.UTF8;
                }
                else if(rdcp852.Checked)
                {
                    return Encoding.GetEncoding(852);
                }
                else if (rbWin1250.Checked)
                {
                    return Encoding.GetEncoding(1250);
                }
                else
                {
                    return Encoding.UTF8;
                }
            }
        }


        #region Eksportowanie txt
        /// <summary>
        /// ExpToCsvFile catches its own exceptions and returns false after a failed export, so the
        /// email or FTP step below runs only after the file was written.
        /// </summary>
        private void Eksport_Click(object sender, EventArgs e)
        {
            // The red "in progress" status is set before validation. If the procedure name is
            // empty, the else branch replaces it with a failure status.
            UstawStatus("Trwa eksport - czekaj...", "Red");

            if (exNazwaProcedury.Text != "")
            {

                // A failed export returns here. The failure status and message that ExpToCsvFile
                // already showed stay visible, and nothing is sent.
                if (ExpToCsvFile(exTxtSciezka.Text) == false) return;
               
                // The file just written is the one attached or uploaded, so the path box must not
                // change between export and sending.
                string m_AdresDo = txtAdresDo.Text;
                string m_Zalacznik = exTxtSciezka.Text;

                // Sending happens only when the send box is ticked. The two radio buttons then
                // pick e-mail or FTP, and if neither is checked nothing is sent.
                if (chkTXTWyslijEmail.Checked == true)
                {
                    if (rdbTxtEmail.Checked == true)
                    {
                        // E-mail needs a recipient address. An empty box only warns, and the
                        // exported file stays on disk.
                        if (txtAdresDo.Text != "")
                        {
                            UstawStatus("Wysyłam Email - czekaj...", "Red");
                            KonfiguracjaEmail.WyslijEmail(m_AdresDo, m_Zalacznik);
                            UstawStatus("Wysłano email", "Black");
                        }
                        else
                        {
                            MessageBox.Show("Nie wysłano e-mail ponieważ nie podano odbiorcy.", @"Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (rdbTxtFtp.Checked == true)
                    {
                        // The FTP branch uses only the file path. The target server comes from
                        // KonfiguracjaFtp's own settings.
                        UstawStatus("Wysyłam na FTP - czekaj...", "Red");
                        //wysyłanko plik do serwera ftp:
                        KonfiguracjaFtp.WyslijNaFtp(m_Zalacznik);
                        UstawStatus("Wysłano na FTP", "Black");
                    }
                }

            }
            else
            {
                MessageBox.Show("Nie podano nazwy procedury.", @"Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UstawStatus("Operacja eksportu nie udała się", "Red");
            }

        }
        /// <summary>
        /// Runs the stored procedure named in the text box and writes its result set to fileOut,
        /// overwriting any existing file. Parameters are added only when their checkbox is ticked,
        /// so the ticked set must match the procedure's signature by name. Returns true when the
        /// file was written.
        /// </summary>
        private bool ExpToCsvFile(string fileOut)
        {
            try
            {

                // The connection is created here but opened only after every parameter has been
                // added.
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = exNazwaProcedury.Text;
                // A timeout of zero lets long-running procedures finish without a client-side
                // timeout.
                cmd.CommandTimeout = 0;
                cmd.CommandType = CommandType.StoredProcedure;
                if (chlExTxtIdFirmy.Checked == true)
                {
                    SqlParameter pm = new SqlParameter("@id_firmy", SqlDbType.Int);
                    pm.Value = GlobalSettings.IdFirmy;
                    cmd.Parameters.Add(pm);
                }

                if (chlExTxtIdMag.Checked == true)
                {

                    SqlParameter pm1 = new SqlParameter("@id_magazynu", SqlDbType.Int);
                    pm1.Value = GlobalSettings.IdMagazynu;
                    cmd.Parameters.Add(pm1);
                }

                if (chlExTxtIdObiektu.Checked == true)
                {
                    SqlParameter pm2 = new SqlParameter("@id_obiektu", SqlDbType.Int);
                    pm2.Value = GlobalSettings.IdObiektu;
                    cmd.Parameters.Add(pm2);

                }
                if (chlExTxtIdUzy.Checked == true)
                {
                    SqlParameter pm3 = new SqlParameter("@id_uzytkownika", SqlDbType.Int);
                    pm3.Value = GlobalSettings.IdUzytkownika;
                    cmd.Parameters.Add(pm3);


                }
                if (chlExTxtZakresOd.Checked == true)
                {
                    // Both date-range bounds are sent as SqlDbType.Int, so GlobalSettings.ZakresOd
                    // and ZakresDo must hold integer values.
                    SqlParameter pm4 = new SqlParameter("@zakres_daty_od", SqlDbType.Int);
                    pm4.Value = GlobalSettings.ZakresOd;
                    cmd.Parameters.Add(pm4);
                }
                if (chlExTxtZakresDo.Checked == true)
                {
                    SqlParameter pm5 = new SqlParameter("@zakres_daty_do", SqlDbType.Int);
                    pm5.Value = GlobalSettings.ZakresDo;
                    cmd.Parameters.Add(pm5);
                }
                if (chlExTxtKontekst.Checked == true)
                {
                    SqlParameter pm6 = new SqlParameter("@kod_kontekstu", SqlDbType.Int);
                    pm6.Value = GlobalSettings.Kontekst;
                    cmd.Parameters.Add(pm6);
                }

                // Converting IdNadrzednego can fail, for example when the value is not numeric. In
                // that case the user is warned and the export continues without @id_nadrzednego,
                // so a procedure that requires it then fails with a SqlException below.
                if (chlExTxtIdNadrzednego.Checked == true)
                {
                    try
                    {
                        SqlParameter pm7 = new SqlParameter("@id_nadrzednego", SqlDbType.Int);
                        pm7.Value = Convert.ToInt64(GlobalSettings.IdNadrzednego);
                        cmd.Parameters.Add(pm7);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się dokonać konwersji parametru Id_Nadrzędnego.\r\nUpewnij się, że kontekst uruchomienia modułu zezwala na użycie tego parametru!",
                                      @"Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                    }
                
                }
                
                
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    cmd.Connection.Open();
                }
                using (conn)
                {
                    SqlDataReader sqlDataReader = cmd.ExecuteReader();


                    // The schema table has one row per result column. columnNames reads the first
                    // column of each row, which for SqlDataReader is the column name.
                    DataTable dtSchemaTable = sqlDataReader.GetSchemaTable();

                    // The append flag is false, so an existing file is overwritten in the encoding
                    // currently chosen. The encoding is read once here, while the separator is
                    // read again for every field.
                    StreamWriter stringWriterOut = new StreamWriter(fileOut, false, encodingCSV);
                    if (chkFirstRowColumnNames.Checked)
                    {
                        stringWriterOut.WriteLine(columnNames(dtSchemaTable, separator));
                    }


                    // Only the first result set is read. Each value is written with ToString and
                    // no quoting, and a database NULL becomes an empty string. Example: the row
                    // (5, 'abc', NULL) with ";" becomes "5;abc;". Text that contains the separator
                    // is written as is.
                    while (sqlDataReader.Read())
                    {
                        string columnData = "";


                        for (int i = 0; i < sqlDataReader.FieldCount; i++)
                        {
                            columnData += sqlDataReader.GetValue(i).ToString();

                            // A separator goes between fields but never after the last one. A
                            // single-column result therefore has no separators at all.
                            if (i < sqlDataReader.FieldCount - 1)
                            {
                                columnData += separator;
                            }
                        }
                        stringWriterOut.WriteLine(columnData);
                    }
                   
                    // The writer is closed before the connection so the file is flushed and
                    // complete before the success message appears.
                    stringWriterOut.Close();
                    conn.Close();
                    UstawStatus("Zakończono eksport");
                }
                // The success message comes after the using block, so the data reader and
                // connection are already closed when the user sees it.
                MessageBox.Show("Wyeksportowano dane do pliku.",
                    @"Import Export - Komunikat",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (SqlException sqlEx)
            {
                UstawStatus("Operacja nie udała się.", "Red");
                MessageBox.Show(sqlEx.Message, @"Import Export - Ostrzeżenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                UstawStatus("Operacja nie udała się.", "Red");
                MessageBox.Show(ex.Message + "Operacja eksportu do pliku TXT nie powiodła się!",
                    @"Import Export - Ostrzeżenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            return false;
        }
        /// <summary>
        /// Builds the header line by joining column names with sep. For the columns Id, Name and
        /// Price with ";", it returns "Id;Name;Price".
        /// </summary>
        private string columnNames(DataTable dtSchemaTable, string sep)
        {
            string columnNames = "";
            // The word "tab", in any letter case, is accepted as a name for the tab character. The
            // separator property itself always supplies the actual character.
            if (sep.ToLower() == "tab")
            {
                sep = "\t";
            }
            for (int i = 0; i < dtSchemaTable.Rows.Count; i++)
            {
                columnNames += dtSchemaTable.Rows[i][0].ToString();
                if (i < dtSchemaTable.Rows.Count - 1)
                {
                    columnNames += sep;
                }
            }
            return columnNames;
        }

        #endregion
        #region Importowanie txt

        private void ImpBtnPlik_Click(object sender, EventArgs e)
        {
            // Starts the dialog in the executable's folder. RestoreDirectory puts the working
            // directory back afterwards.
            Otworz.InitialDirectory = Application.StartupPath;
            Otworz.Filter = "(*.txt)|*.txt|(*.csv)|*.csv";
            Otworz.FilterIndex = 1;
            Otworz.RestoreDirectory = true;
            if (Otworz.ShowDialog() == DialogResult.OK)
            {
                ImpTxtSciezkaPliku.Text = Otworz.FileName;
            }
        }
        /// <summary>
        /// SqlRowsCopiedEventHandler 
        /// Wyświetla informację o ilości zaimportowanych wierszy
        /// </summary>
        private void OnSqlRowsCopied(object sender, SqlRowsCopiedEventArgs e)
        {
            // Shows the running total reported by SqlBulkCopy. Refresh repaints the label straight
            // away, because the copy runs on the UI thread and would otherwise keep the label from
            // updating until it finished.
            lblSqlRowsLicznik.Text = "Zaimportowano: " + e.RowsCopied.ToString() + " wierszy";
            lblSqlRowsLicznik.Refresh();
        }

        /// <summary>
        /// Runs any non-query command text, such as a CREATE TABLE built by the caller, on its own
        /// new connection. Exceptions are not caught here, so the caller has to handle SQL errors.
        /// The using block still disposes the connection if ExecuteNonQuery throws.
        /// </summary>
        public void tworzenieTabeli(string cmdTxt)
        {
            SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
            SqlCommand cmd = new SqlCommand(cmdTxt, conn);
            if (cmd.Connection.State != ConnectionState.Open)
            {
                cmd.Connection.Open();
            }
            using (conn)
            {
                cmd.ExecuteNonQuery();
                conn.Close();
            }
        }
        #endregion
    }
}
