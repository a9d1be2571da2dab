/*
 * Loads and saves the import and export settings kept in dbo.MAGEXT_ks_konf_ie, points the file
 * boxes at paths picked in open and save dialogs, and runs the XML export, which can then send the
 * file by e-mail or FTP. Each settings row is found by the name chosen in a schema combo box
 * together with CNF=1. Each checkbox is stored as 1 or 0, and the loading code treats only the
 * text "1" as checked. The XML export button calls ExpToXmlFile first and sends the file only when
 * that call returns true. ExpToXmlFile passes a stored-procedure parameter only when the matching
 * XML checkbox is ticked, so the procedure's parameter list must match the ticked boxes.
 */
namespace EksportImport
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    using System.Windows.Forms;

    public partial class FrmImpExp : System.Windows.Forms.Form
    {
        #region Obsługa konfiguracji importu

        /// <summary>
        /// Fills the exchange-rate import controls from the settings reader returned for the key
        /// "ImpKur". Every row overwrites the same controls, so if several rows come back the last
        /// one's values stay on screen. If no rows come back, the controls keep whatever they
        /// showed before.
        /// </summary>
        private void DomyslnyImportWal()
        {
            // A fresh SqlConnection always starts Closed, so the state check below always leads to
            // Open.
            SqlConnection myConnection = new SqlConnection(GlobalSettings.Conn);

            if (myConnection.State != ConnectionState.Open)
            {
                myConnection.Open();
            }
            
            // Leaving this block disposes the connection even when Read or a column lookup throws,
            // so the connection is not left open on that path.
            using (myConnection)
            {
                // The reader is obtained through Magext_ks_odczytaj_konfiguracje with the key
                // "ImpKur"; the connection opened above is not passed to it.
                SqlDataReader sqlreader = Magext_ks_odczytaj_konfiguracje("ImpKur");

                while (sqlreader.Read())
                {
                    // A NULL column becomes an empty string through ToString, which leaves the
                    // procedure box blank instead of throwing.
                    txtImpWalProc.Text = sqlreader["NAZWA_PROCEDURY"].ToString();

                    //Id Firmy
                    if (sqlreader["ID_FIRMY"].ToString() == "1")
                    {
                        // A box is checked only when the column text is exactly "1"; 0, NULL
                        // (which gives an empty string) or any other value unchecks it. The same
                        // rule holds for every flag below, and it matches the 1 or 0 that the save
                        // handlers write.
                        chlImpWalIdFirmy.Checked = true;
                    }
                    else
                    {
                        chlImpWalIdFirmy.Checked = false;
                    }

                    //Id Magazynu
                    if (sqlreader["ID_MAGAZYNU"].ToString() == "1")
                    {
                        chlImpWalIdMag.Checked = true;
                    }
                    else
                    {
                        chlImpWalIdMag.Checked = false;
                    }

                    //Id Obiektu
                    if (sqlreader["ID_OBIEKTU"].ToString() == "1")
                    {
                        chlImpWalIdObiektu.Checked = true;
                    }
                    else
                    {
                        chlImpWalIdObiektu.Checked = false;
                    }

                    //Id Uzytkownika
                    if (sqlreader["ID_UZYTKOWNIKA"].ToString() == "1")
                    {
                        chlImpWalIdUzy.Checked = true;
                    }
                    else
                    {
                        chlImpWalIdUzy.Checked = false;
                    }

                    //Zakres Od
                    if (sqlreader["ZAKRES_OD"].ToString() == "1")
                    {
                        chlImpWalZakresOd.Checked = true;
                    }
                    else
                    {
                        chlImpWalZakresOd.Checked = false;
                    }

                    //Zakres Do
                    if (sqlreader["ZAKRES_DO"].ToString() == "1")
                    {
                        chlImpWalZakresDo.Checked = true;
                    }
                    else
                    {
                        chlImpWalZakresDo.Checked = false;
                    }

                    //Kod kontekstu
                    if (sqlreader["KOD_KONTEKSTU"].ToString() == "1")
                    {
                        chlImpWalKontekst.Checked = true;
                    }
                    else
                    {
                        chlImpWalKontekst.Checked = false;
                    }

                    //Id Nadrzednego
                    if (sqlreader["ID_NADRZEDNEGO"].ToString() == "1")
                    {
                        chlImpWalIdNadrzednego.Checked = true;
                    }
                    else
                    {
                        chlImpWalIdNadrzednego.Checked = false;
                    }

                    //Email
                    switch (sqlreader["WYSLIJ_PO_EXPORCIE"].ToString())
                    {
                        // WYSLIJ_PO_EXPORCIE sets both e-mail boxes at once: 0 clears both, 1
                        // checks only the XML box, 2 checks only the TXT box, and 3 checks both.
                        // This reads like two bits, with 1 for XML and 2 for TXT.
                        case "0":
                            chkTXTWyslijEmail.Checked = false;
                            chkXmlWyslijEmail.Checked = false;
                            break;

                        case "1":
                            chkTXTWyslijEmail.Checked = false;
                            chkXmlWyslijEmail.Checked = true;
                            break;

                        case "2":
                            chkTXTWyslijEmail.Checked = true;
                            chkXmlWyslijEmail.Checked = false;
                            break;

                        case "3":
                            chkTXTWyslijEmail.Checked = true;
                            chkXmlWyslijEmail.Checked = true;
                            break;

                        // Any other text, including the empty string that a NULL gives, is treated
                        // like "0".
                        default:
                            chkTXTWyslijEmail.Checked = false;
                            chkXmlWyslijEmail.Checked = false;
                            break;
                    }
                }

                // The reader is closed before the connection because a SqlDataReader holds the
                // connection for as long as it is open.
                sqlreader.Close();
                myConnection.Close();
            }
        }

        /// <summary>
        /// Writes the text-import settings from the import tab into the settings row for the schema
        /// chosen in cmbImpTxtSchemat. Each control turns into one typed parameter: checkboxes
        /// become TinyInt 1 or 0, and radio groups become fixed text tokens. The command is an
        /// UPDATE only, so if no row matches the name with CNF=1, nothing changes, no error is
        /// raised and the success message still appears.
        /// </summary>
        private void btnZapiszKonfImpTxt_Click(object sender, System.EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GlobalSettings.Conn);
            // SelectedValue is read before the try, so an exception here, for example when nothing
            // is selected, is not caught by the SqlException handler below.
            string nazwaUzytkownika = cmbImpTxtSchemat.SelectedValue.ToString();
            // Only the columns listed here are changed. WYSLIJ_PO_EXPORCIE is not in this
            // statement, so saving import settings leaves the e-mail choice alone.
            string strUpdate =
                    "UPDATE dbo.MAGEXT_ks_konf_ie set NAZWA_PROCEDURY=@ProcImp, CZY_NAZWY_KOLUMNY=@CzyNazKol, TABELA_IMP=@TabelaImp,KODOWANIE=@Kodowanie,SEPARATOR=@Separator,SEPARATOR_TXT=@SeparatorTxt,SCIEZKA=@Sciezka, ID_FIRMY=@IdFirmy, ID_MAGAZYNU=@IdMag, ID_OBIEKTU=@IdObiektu, ID_UZYTKOWNIKA=@IdUzytkownika,  ZAKRES_OD=@ZakresOd, ZAKRES_DO=@ZakresDo, KOD_KONTEKSTU=@Kontekst,ID_NADRZEDNEGO=@IdNadrzednego ,SCIEZKA_CHK=@SCIEZKA_CHK , DODAJ_ID_DO_TAB=@DodajIdDoTab where NAZWA_UZYTKOWNIKA=@NazwaUzytkownika and CNF=1";

            try
            {
                if (sqlConnection.State != ConnectionState.Open)
                {
                    // Opening inside the try means a failed connection shows the SQL error text in
                    // a warning box and does not end the handler.
                    sqlConnection.Open();
                }

                using (sqlConnection)
                {
                    SqlCommand sqlCommand = new SqlCommand(strUpdate, sqlConnection);

                    // The UPDATE gets 10 seconds; a longer wait raises a SqlException, which the
                    // catch below reports.
                    sqlCommand.CommandTimeout = 10;

                    // Użytkownik konfiguracji
                    sqlCommand.Parameters.AddWithValue("@NazwaUzytkownika", nazwaUzytkownika);

                    // Procedura importu
                    SqlParameter SNameProcParm = new SqlParameter("@ProcImp", SqlDbType.VarChar, 100);
                    // The procedure name goes in as VarChar(100), which matches the length the
                    // parameter declares.
                    SNameProcParm.Value = impTxtNazwaProc.Text;
                    sqlCommand.Parameters.Add(SNameProcParm);

                    // Czy Nazwy kolumn
                    SqlParameter CzyNazwyKol = new SqlParameter("@CzyNazKol", SqlDbType.TinyInt);

                    // The header-row flag is stored as 1 when the first line holds column names
                    // and 0 otherwise.
                    if (ckbxNaglowkiKolumn.Checked == true)
                    {
                        CzyNazwyKol.Value = 1;
                    }
                    else
                    {
                        CzyNazwyKol.Value = 0;
                    }

                    sqlCommand.Parameters.Add(CzyNazwyKol);

                    // Tabela importu

                    SqlParameter TabImpParm = new SqlParameter("@TabelaImp", SqlDbType.VarChar, 255);
                    // The stored table name always carries the prefix, so typing TOWARY saves
                    // MAGEXT_IMP_TOWARY.
                    TabImpParm.Value = "MAGEXT_IMP_" + txtTableName.Text;
                    sqlCommand.Parameters.Add(TabImpParm);

                    // Kodowanie
                    SqlParameter KodowanieParm = new SqlParameter("@Kodowanie", SqlDbType.VarChar, 15);
                    
                    // Encodings are saved as text tokens, and the first checked radio button in
                    // this chain decides the value. Whatever reads the row must recognise exactly
                    // these spellings.
                    if (rdbIIso88592.Checked == true)
                    {
                        KodowanieParm.Value = "iso88592";
                    }
                    else if (rdbIAnsi.Checked == true)
                    {
                        KodowanieParm.Value = "Ansi";
                    }
                    else if (rdbIUtf8.Checked == true)
                    {
                        KodowanieParm.Value = "UTF8";
                    }
                    else if (rdcp852.Checked == true)
                    {
                        KodowanieParm.Value = "cp1250";
                    }
                    else if (rbWin1250.Checked == true)
                    {
                        KodowanieParm.Value = "1250";
                    }

                    sqlCommand.Parameters.Add(KodowanieParm);

                    // Separator
                    SqlParameter SeparatorParm = new SqlParameter("@Separator", SqlDbType.VarChar, 5);

                    // The tab separator is stored as the word "TAB", not as a tab character. The
                    // "other" option saves whatever was typed, into a column of at most 5
                    // characters. When no option is checked, a semicolon is saved.
                    if (rdbSrednik.Checked == true)
                    {
                        SeparatorParm.Value = ";";
                    }
                    else if (rdbTabulator.Checked == true)
                    {
                        SeparatorParm.Value = "TAB";
                    }
                    else if (rdbInny.Checked == true)
                    {
                        SeparatorParm.Value = impTxtSeparator.Text;
                    }
                    else
                    {
                        SeparatorParm.Value = ";";
                    }

                    sqlCommand.Parameters.Add(SeparatorParm);

                    // SeparatorTxt
                    SqlParameter SeparatorTxt = new SqlParameter("@SeparatorTxt", SqlDbType.VarChar, 5);
                    
                    // The text is saved as typed; an empty box stores an empty string.
                    SeparatorTxt.Value = txtImpTxtSepTxt.Text;

                    sqlCommand.Parameters.Add(SeparatorTxt);

                    // Scieżka
                    SqlParameter SciezkaParm = new SqlParameter("@Sciezka", SqlDbType.VarChar, 255);
                    
                    // The file path is stored even when the default-path flag below is set, so
                    // both values are kept side by side.
                    SciezkaParm.Value = txtImpTxtSciezka.Text;

                    sqlCommand.Parameters.Add(SciezkaParm);

                    // Id Firmy
                    SqlParameter IdFirmyImpParm = new SqlParameter("@IdFirmy", SqlDbType.TinyInt);
                    
                    // The ID, range, context and parent flags below all follow the same 1 or 0
                    // rule, one TinyInt per column, and DomyslnyImportWal reads them back with the
                    // "1" test.
                    if (chlImpTxtIdFirmy.Checked == true)
                    {
                        IdFirmyImpParm.Value = 1;
                    }
                    else
                    {
                        IdFirmyImpParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(IdFirmyImpParm);

                    // Id Mag
                    SqlParameter IdMagParm = new SqlParameter("@IdMag", SqlDbType.TinyInt);

                    if (chlImpTxtIdMag.Checked == true)
                    {
                        IdMagParm.Value = 1;
                    }
                    else
                    {
                        IdMagParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(IdMagParm);

                    // Id Obiektu
                    SqlParameter IdObiektuParm = new SqlParameter("@IdObiektu", SqlDbType.TinyInt);

                    if (chlImpTxtIdObiektu.Checked == true)
                    {
                        IdObiektuParm.Value = 1;
                    }
                    else
                    {
                        IdObiektuParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(IdObiektuParm);

                    // Id Uzytkownika
                    SqlParameter IdUzyParm = new SqlParameter("@IdUzytkownika", SqlDbType.TinyInt);

                    if (chlImpTxtIdUzy.Checked == true)
                    {
                        IdUzyParm.Value = 1;
                    }
                    else
                    {
                        IdUzyParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(IdUzyParm);

                    // Zakres Od
                    SqlParameter ZakresOdParm = new SqlParameter("@ZakresOd", SqlDbType.TinyInt);

                    if (chlImpTxtZakresOd.Checked == true)
                    {
                        ZakresOdParm.Value = 1;
                    }
                    else
                    {
                        ZakresOdParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(ZakresOdParm);

                    // Zakres Do
                    SqlParameter ZakresDoParm = new SqlParameter("@ZakresDo", SqlDbType.TinyInt);

                    if (chlImpTxtZakresDo.Checked == true)
                    {
                        ZakresDoParm.Value = 1;
                    }
                    else
                    {
                        ZakresDoParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(ZakresDoParm);

                    //Kod kontekstu
                    SqlParameter KodKontekstuParm = new SqlParameter("@Kontekst", SqlDbType.TinyInt);

                    if (chlImpTxtKontekst.Checked == true)
                    {
                        KodKontekstuParm.Value = 1;
                    }
                    else
                    {
                        KodKontekstuParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(KodKontekstuParm);

                    // Id Nadrzednego
                    SqlParameter IdNadrzednegoParm = new SqlParameter("@IdNadrzednego", SqlDbType.TinyInt);

                    if (chlImpTxtIdNadrzednego.Checked == true)
                    {
                        IdNadrzednegoParm.Value = 1;
                    }
                    else
                    {
                        IdNadrzednegoParm.Value = 0;
                    }

                    sqlCommand.Parameters.Add(IdNadrzednegoParm);

                    //Scieżka uzywac domyslnej
                    SqlParameter SCIEZKA_CHKPARM = new SqlParameter("@SCIEZKA_CHK", SqlDbType.TinyInt);

                    // SCIEZKA_CHK records whether the default path box on the text-import tab is
                    // ticked.
                    if (chlImpTxtSciezka.Checked == true)
                    {
                        SCIEZKA_CHKPARM.Value = 1;
                    }
                    else
                    {
                        SCIEZKA_CHKPARM.Value = 0;
                    }

                    sqlCommand.Parameters.Add(SCIEZKA_CHKPARM);

                    //ID user do nagłówka tabeli
                    SqlParameter DodIDUsrdoNagTab = new SqlParameter("@DodajIdDoTab", SqlDbType.TinyInt);

                    // DODAJ_ID_DO_TAB stores the state of ckbxDodIDUsrToNagTab as 1 or 0.
                    if (ckbxDodIDUsrToNagTab.Checked == true)
                    {
                        DodIDUsrdoNagTab.Value = 1;
                    }
                    else
                    {
                        DodIDUsrdoNagTab.Value = 0;
                    }

                    sqlCommand.Parameters.Add(DodIDUsrdoNagTab);

                    // Wykonanie polecenia
                    sqlCommand.ExecuteNonQuery();

                    // The connection is closed before the modal message box, so it is not held
                    // while the user reads the message. Calling Close again in finally on a closed
                    // connection raises no error.
                    sqlConnection.Close();
                    MessageBox.Show("Zapisano nową konfigurację.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (SqlException SqlEx)
            {
                // Only SqlException is handled here; other exception types pass on to the caller
                // of the click handler.
                MessageBox.Show(SqlEx.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        #endregion

        #region Otwieranie okna modalnego - do zapisu pliku

        /// <summary>
        /// Picks the target file for the text export. Zapisz is shared with the XML export button,
        /// so its filter and start folder are set again on every click. Filter entries come in
        /// description and pattern pairs, and FilterIndex is 1-based, so 1 preselects *.csv. With
        /// RestoreDirectory set, the process's current directory returns to its earlier value after
        /// the dialog closes. If the dialog is cancelled, exTxtSciezka keeps its old text.
        /// </summary>
        private void btnPlik_Click(object sender, System.EventArgs e)
        {
            Zapisz.Filter = "(*.csv)|*.csv|(*.txt)|*.txt";
            Zapisz.InitialDirectory = Application.StartupPath;
            Zapisz.FilterIndex = 1;
            Zapisz.RestoreDirectory = true;

            if (Zapisz.ShowDialog() == DialogResult.OK)
            {
                exTxtSciezka.Text = Zapisz.FileName;
            }
        }

        /// <summary>
        /// Picks the source file for the text import, with *.txt first and *.csv second. Otworz is
        /// shared with the XML import button, which is why every property is set again here.
        /// </summary>
        private void btnPlikImpTxt_Click(object sender, System.EventArgs e)
        {
            Otworz.InitialDirectory = Application.StartupPath;
            Otworz.Filter = "(*.txt)|*.txt|(*.csv)|*.csv";
            Otworz.FilterIndex = 1;
            Otworz.RestoreDirectory = true;

            if (Otworz.ShowDialog() == DialogResult.OK)
            {
                txtImpTxtSciezka.Text = Otworz.FileName;
            }
        }

        /// <summary>
        /// Picks the XML file to import. Only *.xml is offered, and a cancelled dialog leaves
        /// txtImpXmlSciezka unchanged.
        /// </summary>
        private void btnPlikImpXml_Click(object sender, System.EventArgs e)
        {
            Otworz.InitialDirectory = Application.StartupPath;
            Otworz.Filter = "(*.xml)|*.xml";
            Otworz.FilterIndex = 1;
            Otworz.RestoreDirectory = true;

            if (Otworz.ShowDialog() == DialogResult.OK)
            {
                txtImpXmlSciezka.Text = Otworz.FileName;
            }
        }

        /// <summary>
        /// Picks the file the XML export will write. The path lands in txtExXmlSciezka, which both
        /// btnEksportXml_Click and btnZapiszKonfExXml_Click read.
        /// </summary>
        private void btnPlikExXml_Click(object sender, System.EventArgs e)
        {
            Zapisz.Filter = "(*.xml)|*.xml";
            Zapisz.InitialDirectory = Application.StartupPath;
            Zapisz.FilterIndex = 1;
            Zapisz.RestoreDirectory = true;

            if (Zapisz.ShowDialog() == DialogResult.OK)
            {
                txtExXmlSciezka.Text = Zapisz.FileName;
            }
        }

        #endregion

        #region Zapisz konfigurację

        /// <summary>
        /// Saves the text-export settings from the export tab into the row for the schema chosen in
        /// cmbExTxtSchemat with CNF=1. It follows the same pattern as the import save: one typed
        /// parameter per control, checkboxes as 1 or 0, an UPDATE only, and the SQL error text
        /// shown in a warning box if it fails.
        /// </summary>
        private void ExTxtBtnZapisz_Click(object sender, System.EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GlobalSettings.Conn);
            // As in the import save, this lookup happens before the try, so an empty selection is
            // not handled by the catch below.
            string nazwaUzytkownika = cmbExTxtSchemat.SelectedValue.ToString();

            // Instrukcja sql
            string strUpdate =
                    "UPDATE dbo.MAGEXT_ks_konf_ie set NAZWA_PROCEDURY=@ProcImp, CZY_NAZWY_KOLUMNY=@CzyNazKol, KODOWANIE=@Kodowanie,SEPARATOR=@Separator, WYSLIJ_PO_EXPORCIE=@WyslijPoExporcie,SCIEZKA=@Sciezka, ID_FIRMY=@IdFirmy, ID_MAGAZYNU=@IdMag, ID_OBIEKTU=@IdObiektu, ID_UZYTKOWNIKA=@IdUzytkownika,  ZAKRES_OD=@ZakresOd, ZAKRES_DO=@ZakresDo, KOD_KONTEKSTU=@Kontekst, ID_NADRZEDNEGO=@IdNadrzednego, SCIEZKA_CHK=@SCIEZKA_CHK where NAZWA_UZYTKOWNIKA=@NazwaUzytkownika and CNF=1";
            try
            {
                // sqlCommand.Connection is the same object as sqlConnection, so opening through
                // the command opens the connection that the using block and finally close.
                SqlCommand sqlCommand = new SqlCommand(strUpdate, sqlConnection);

                if (sqlCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    sqlCommand.Connection.Open();
                }

                using (sqlConnection)
                {
                    // The UPDATE gets 10 seconds before a timeout SqlException is raised.
                    sqlCommand.CommandTimeout = 10;

                    // Użytkownik konfiguracji
                    sqlCommand.Parameters.AddWithValue("@NazwaUzytkownika", nazwaUzytkownika);

                    // Procedura exportu
                    SqlParameter SNameProcParm = new SqlParameter("@ProcImp", SqlDbType.VarChar, 100);
                    SNameProcParm.Value = exNazwaProcedury.Text;
                    sqlCommand.Parameters.Add(SNameProcParm);

                    // Czy Nazwy kolumn
                    SqlParameter CzyNazwyKol = new SqlParameter("@CzyNazKol", SqlDbType.TinyInt);
                    if (chkFirstRowColumnNames.Checked == true)
                    {
                        CzyNazwyKol.Value = 1;
                    }
                    else
                    {
                        CzyNazwyKol.Value = 0;
                    }
                    sqlCommand.Parameters.Add(CzyNazwyKol);

                    // Kodowanie
                    SqlParameter KodowanieParm = new SqlParameter("@Kodowanie", SqlDbType.VarChar, 15);
                    // The export encoding tokens are Unicode, ASCII, UTF7, UTF8 and 1250. They are
                    // a different set from the import tokens, so a reader must not expect the same
                    // spellings on both sides.
                    if (rdbUnicode.Checked == true)
                    {
                        KodowanieParm.Value = "Unicode";
                    }
                    else if (rdbASCII.Checked == true)
                    {
                        KodowanieParm.Value = "ASCII";
                    }
                    else if (rdbUTF7.Checked == true)
                    {
                        KodowanieParm.Value = "UTF7";
                    }
                    else if (rdbUTF8.Checked == true)
                    {
                        KodowanieParm.Value = "UTF8";
                    }
                    else if (rbWindows1250.Checked == true)
                    {
                        KodowanieParm.Value = "1250";
                    }
                    sqlCommand.Parameters.Add(KodowanieParm);

                    // Separator
                    SqlParameter SeparatorParm = new SqlParameter("@Separator", SqlDbType.VarChar, 5);
                    // The tab token here is "Tab", while the import save writes "TAB", so a
                    // case-sensitive comparison would see two different values. When no separator
                    // option is checked, a semicolon is saved.
                    if (rdbSemicolon.Checked == true)
                    {
                        SeparatorParm.Value = ";";
                    }
                    else if (rdbTab.Checked == true)
                    {
                        SeparatorParm.Value = "Tab";
                    }
                    else if (rdbSeparatorOther.Checked == true)
                    {
                        SeparatorParm.Value = txtSeparatorOtherChar.Text;
                    }
                    else
                    {
                        SeparatorParm.Value = ";";
                    }
                    sqlCommand.Parameters.Add(SeparatorParm);

                    //Email
                    SqlParameter WyslijEmailPARM = new SqlParameter("@WyslijPoExporcie", SqlDbType.TinyInt);

                    // Saves 1 or 0 according to the TXT e-mail box. DomyslnyEksportTxt reads 1 back
                    // as the TXT box.
                    if (chkTXTWyslijEmail.Checked == true)
                    {
                        // Only 1 or 0 is written here. The XML save writes the same column from
                        // its own box, so whichever save runs last sets WYSLIJ_PO_EXPORCIE.
                        WyslijEmailPARM.Value = 1;
                    }
                    else
                    {
                        WyslijEmailPARM.Value = 0;
                    }

                    sqlCommand.Parameters.Add(WyslijEmailPARM);
                    
                    // Scieżka
                    SqlParameter SciezkaParm = new SqlParameter("@Sciezka", SqlDbType.VarChar, 255);
                    // The path comes from exTxtSciezka, which btnPlik_Click fills from the save
                    // dialog.
                    SciezkaParm.Value = exTxtSciezka.Text;
                    sqlCommand.Parameters.Add(SciezkaParm);

                    //DOMYŚLNA SCIEZKA
                    SqlParameter SCIEZKAParm = new SqlParameter("@SCIEZKA_CHK", SqlDbType.Int);
                    // The default-path flag is declared as Int here, not TinyInt, and takes its
                    // value from chlImpTxtSciezka.
                    if (chlImpTxtSciezka.Checked == true)
                    {
                        SCIEZKAParm.Value = 1;
                    }
                    else
                    {
                        SCIEZKAParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(SCIEZKAParm);

                    // Id Firmy
                    SqlParameter IdFirmyExParm = new SqlParameter("@IdFirmy", SqlDbType.TinyInt);
                    // The export flags use the same 1 or 0 rule as the import flags, one column
                    // per checkbox on the text-export tab.
                    if (chlExTxtIdFirmy.Checked == true)
                    {
                        IdFirmyExParm.Value = 1;
                    }
                    else
                    {
                        IdFirmyExParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(IdFirmyExParm);

                    // Id Mag
                    SqlParameter IdMagParm = new SqlParameter("@IdMag", SqlDbType.TinyInt);
                    if (chlExTxtIdMag.Checked == true)
                    {
                        IdMagParm.Value = 1;
                    }
                    else
                    {
                        IdMagParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(IdMagParm);

                    // Id Obiektu
                    SqlParameter IdObiektuParm = new SqlParameter("@IdObiektu", SqlDbType.TinyInt);
                    if (chlExTxtIdObiektu.Checked == true)
                    {
                        IdObiektuParm.Value = 1;
                    }
                    else
                    {
                        IdObiektuParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(IdObiektuParm);

                    // Id Uzytkownika
                    SqlParameter IdUzyParm = new SqlParameter("@IdUzytkownika", SqlDbType.TinyInt);
                    if (chlExTxtIdUzy.Checked == true)
                    {
                        IdUzyParm.Value = 1;
                    }
                    else
                    {
                        IdUzyParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(IdUzyParm);

                    // Zakres Od
                    SqlParameter ZakresOdParm = new SqlParameter("@ZakresOd", SqlDbType.TinyInt);
                    if (chlExTxtZakresOd.Checked == true)
                    {
                        ZakresOdParm.Value = 1;
                    }
                    else
                    {
                        ZakresOdParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(ZakresOdParm);

                    // Zakres Do
                    SqlParameter ZakresDoParm = new SqlParameter("@ZakresDo", SqlDbType.TinyInt);
                    if (chlExTxtZakresDo.Checked == true)
                    {
                        ZakresDoParm.Value = 1;
                    }
                    else
                    {
                        ZakresDoParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(ZakresDoParm);

                    //Kod kontekstu
                    SqlParameter KodKontekstuParm = new SqlParameter("@Kontekst", SqlDbType.TinyInt);
                    if (chlExTxtKontekst.Checked == true)
                    {
                        KodKontekstuParm.Value = 1;
                    }
                    else
                    {
                        KodKontekstuParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(KodKontekstuParm);

                    // Id Nadrzednego
                    SqlParameter IdNadrzednegoParm = new SqlParameter("@IdNadrzednego", SqlDbType.TinyInt);
                    if (chlExTxtIdNadrzednego.Checked == true)
                    {
                        IdNadrzednegoParm.Value = 1;
                    }
                    else
                    {
                        IdNadrzednegoParm.Value = 0;
                    }
                    sqlCommand.Parameters.Add(IdNadrzednegoParm);

                    // Wykonanie polecenia
                    sqlCommand.ExecuteNonQuery();

                    // The connection is closed before the message box; the finally block then
                    // calls Close again, which does nothing on a closed connection.
                    sqlConnection.Close();
                    MessageBox.Show("Zapisano nową konfigurację.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            catch (SqlException SqlEx)
            {
                MessageBox.Show(SqlEx.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Saves the XML-export settings, including the encoding text and the e-mail flag, into the
        /// row for the schema chosen in cmbExXmlSchemat with CNF=1. This handler has no try block
        /// and shows no confirmation, so an exception from Open or ExecuteNonQuery leaves the
        /// method at once and reaches whatever handles exceptions for the click event.
        /// </summary>
        private void btnZapiszKonfExXml_Click(object sender, System.EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GlobalSettings.Conn);
            string nazwaUzytkownika = cmbExXmlSchemat.SelectedValue.ToString();

            // Instrukcja sql
            string strUpdate =
                    "UPDATE dbo.MAGEXT_ks_konf_ie set NAZWA_PROCEDURY=@ProcImp, SCIEZKA=@Sciezka, WYSLIJ_PO_EXPORCIE=@WyslijPoExporcie, ID_FIRMY=@IdFirmy, ID_MAGAZYNU=@IdMag, ID_OBIEKTU=@IdObiektu, ID_UZYTKOWNIKA=@IdUzytkownika,  ZAKRES_OD=@ZakresOd, ZAKRES_DO=@ZakresDo, KOD_KONTEKSTU=@Kontekst, ID_NADRZEDNEGO=@IdNadrzednego, SCIEZKA_CHK=@SCIEZKA_CHK, KODOWANIE=@KODOWANIE  where NAZWA_UZYTKOWNIKA=@NazwaUzytkownika and CNF=1";

            // The command is built on the new connection, and Open below goes through the
            // command's Connection property to that same object.
            SqlCommand sqlCommand = new SqlCommand(strUpdate, sqlConnection);

            if (sqlCommand.Connection.State != System.Data.ConnectionState.Open)
            {
                sqlCommand.Connection.Open();
            }

            // A CommandTimeout of 0 means ADO.NET waits for the UPDATE without any time limit.
            sqlCommand.CommandTimeout = 0;

            // Użytkownik konfiguracji
            sqlCommand.Parameters.AddWithValue("@NazwaUzytkownika", nazwaUzytkownika);

            // Procedura exportu
            SqlParameter SNameProcParm = new SqlParameter("@ProcImp", SqlDbType.VarChar, 100);
            SNameProcParm.Value = txtExXmlProc.Text;
            sqlCommand.Parameters.Add(SNameProcParm);

            // Scieżka
            SqlParameter SciezkaParm = new SqlParameter("@Sciezka", SqlDbType.VarChar, 255);
            SciezkaParm.Value = txtExXmlSciezka.Text;
            sqlCommand.Parameters.Add(SciezkaParm);

            //DOMYŚLNA SCIEZKA
            SqlParameter SCIEZKAParm = new SqlParameter("@SCIEZKA_CHK", SqlDbType.Int);
            // The default-path flag for the XML row comes from chlImpXmlSciezka and is sent as
            // Int.
            if (chlImpXmlSciezka.Checked == true)
            {
                SCIEZKAParm.Value = 1;
            }
            else
            {
                SCIEZKAParm.Value = 0;
            }
            
            sqlCommand.Parameters.Add(SCIEZKAParm);
            SqlParameter KODOWANIEParm = new SqlParameter("@KODOWANIE", SqlDbType.VarChar, 255);
            // The encoding is saved as the free text of cmbListaKodowania, up to 255 characters.
            // ExpToXmlFile hands this same combo to SaveXml, so the saved value is the one the
            // export uses.
            KODOWANIEParm.Value = cmbListaKodowania.Text;
            sqlCommand.Parameters.Add(KODOWANIEParm);

            SqlParameter WyslijEmailPARM = new SqlParameter("@WyslijPoExporcie", SqlDbType.TinyInt);

            // WYSLIJ_PO_EXPORCIE gets 1 when XML e-mail sending is ticked and 0 otherwise.
            if (chkXmlWyslijEmail.Checked == true)
            {
                WyslijEmailPARM.Value = 1;
            }
            else
            {
                WyslijEmailPARM.Value = 0;
            }

            sqlCommand.Parameters.Add(WyslijEmailPARM);

            // Id Firmy
            SqlParameter IdFirmyExParm = new SqlParameter("@IdFirmy", SqlDbType.TinyInt);
            // These flags are the same XML checkboxes that ExpToXmlFile checks to choose its
            // procedure parameters, so the saved row records which parameters the export passes.
            if (chlExXmlIdFirmy.Checked == true)
            {
                IdFirmyExParm.Value = 1;
            }
            else
            {
                IdFirmyExParm.Value = 0;
            }
            sqlCommand.Parameters.Add(IdFirmyExParm);

            // Id Mag
            SqlParameter IdMagParm = new SqlParameter("@IdMag", SqlDbType.TinyInt);
            if (chlExXmlIdMag.Checked == true)
            {
                IdMagParm.Value = 1;
            }
            else
            {
                IdMagParm.Value = 0;
            }
            sqlCommand.Parameters.Add(IdMagParm);

            // Id Obiektu
            SqlParameter IdObiektuParm = new SqlParameter("@IdObiektu", SqlDbType.TinyInt);
            if (chlExXmlIdObiektu.Checked == true)
            {
                IdObiektuParm.Value = 1;
            }
            else
            {
                IdObiektuParm.Value = 0;
            }
            sqlCommand.Parameters.Add(IdObiektuParm);

            // Id Uzytkownika
            SqlParameter IdUzyParm = new SqlParameter("@IdUzytkownika", SqlDbType.TinyInt);
            if (chlExXmlIdUzy.Checked == true)
            {
                IdUzyParm.Value = 1;
            }
            else
            {
                IdUzyParm.Value = 0;
            }
            sqlCommand.Parameters.Add(IdUzyParm);

            // Zakres Od
            SqlParameter ZakresOdParm = new SqlParameter("@ZakresOd", SqlDbType.TinyInt);
            if (chlExXmlZakresOd.Checked == true)
            {
                ZakresOdParm.Value = 1;
            }
            else
            {
                ZakresOdParm.Value = 0;
            }
            sqlCommand.Parameters.Add(ZakresOdParm);

            // Zakres Do
            SqlParameter ZakresDoParm = new SqlParameter("@ZakresDo", SqlDbType.TinyInt);
            if (chlExXmlZakresDo.Checked == true)
            {
                ZakresDoParm.Value = 1;
            }
            else
            {
                ZakresDoParm.Value = 0;
            }
            sqlCommand.Parameters.Add(ZakresDoParm);

            //Kod kontekstu
            SqlParameter KodKontekstuParm = new SqlParameter("@Kontekst", SqlDbType.TinyInt);
            if (chlExXmlKontekst.Checked == true)
            {
                KodKontekstuParm.Value = 1;
            }
            else
            {
                KodKontekstuParm.Value = 0;
            }
            sqlCommand.Parameters.Add(KodKontekstuParm);

            // Id Nadrzednego
            SqlParameter IdNadrzednegoParm = new SqlParameter("@IdNadrzednego", SqlDbType.TinyInt);
            if (chlExXmlIdNadrzednego.Checked == true)
            {
                IdNadrzednegoParm.Value = 1;
            }
            else
            {
                IdNadrzednegoParm.Value = 0;
            }
            sqlCommand.Parameters.Add(IdNadrzednegoParm);

            // Wykonanie polecenia
            sqlCommand.ExecuteNonQuery();
            // The connection is closed only when ExecuteNonQuery returns normally; an exception on
            // the way here skips this line.
            sqlConnection.Close();
        }

        #endregion

        #region Eksport XML

        /// <summary>
        /// Runs the XML export and can then send the resulting file. It checks that a procedure
        /// name is given and, when ckbUzywajKodowania is ticked, that an encoding is chosen. It
        /// then calls ExpToXmlFile and, only if that returns true and chkXmlWyslijEmail is ticked,
        /// sends the file by e-mail or FTP depending on the radio button. For example, with
        /// procedure "p", the e-mail box ticked, rdbXmlEmail chosen and an empty address, the file
        /// is written and a warning says no recipient was given.
        /// </summary>
        private void btnEksportXml_Click(object sender, System.EventArgs e)
        {
            // Sprawdzanie czy podane
            if (txtExXmlProc.Text != "")
            {
                // Jeżeli uzywaj kodowania jest zaznaczone
                // i nie jest podane kodowanie to pokaż komunikat
                if (ckbUzywajKodowania.Checked == true && cmbListaKodowania.Text == "")
                {
                    // The encoding is only required when ckbUzywajKodowania is ticked; with it
                    // unticked, an empty encoding passes this check.
                    System.Windows.Forms.MessageBox.Show("Nie podano sposobu kodowania pliku XML!", "Import Export - Komunikat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                    // else uruchom eksport
                else
                {
                    // Eksport procedurą do pliku XML
                    if (ExpToXmlFile(txtExXmlSciezka.Text, ckbUzywajKodowania) == false) return;
                    // This is reached only after a successful export. Plik is the same path
                    // ExpToXmlFile was given, so the file sent is the one just written.
                    string Adres = txtAdresDoXml.Text;
                    string Plik = txtExXmlSciezka.Text;
                    if (chkXmlWyslijEmail.Checked == true)
                    {
                        // If neither rdbXmlEmail nor rdbXmlFtp is checked, the file is written but
                        // not sent, and no message appears.
                        if (rdbXmlEmail.Checked == true)
                        {
                            //wysyłka na emaila odczytanego z grida
                            if (txtAdresDoXml.Text != "")
                            {
                                // The status shows red while sending and black afterwards. The
                                // send calls are not inside a try in this method, so if one
                                // throws, the second status line is not reached.
                                UstawStatus("Wysyłam Email - czekaj...", "Red");
                                KonfiguracjaEmail.WyslijEmail(Adres, Plik);
                                UstawStatus("Wysłano email", "Black");
                            }
                            else
                            {
                                // The address is checked only for emptiness, and any non-empty
                                // text is passed to WyslijEmail unchanged.
                                System.Windows.Forms.MessageBox.Show("Nie wysłano e-mail ponieważ nie podano odbiorcy.", "Import Export - Komunikat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            }
                        }
                        else if (rdbXmlFtp.Checked == true)
                        {
                            // The FTP branch needs no address here; WyslijNaFtp receives only the
                            // file path.
                            UstawStatus("Wysyłam na FTP - czekaj...", "Red");
                            KonfiguracjaFtp.WyslijNaFtp(Plik);
                            UstawStatus("Wysłano na FTP", "Black");
                        }
                    }
                }
            }

                // else pokaż komunikat niepodano nazwy procedury
            else
            {
                // Without a procedure name nothing is exported and no file is written.
                System.Windows.Forms.MessageBox.Show("Nie podano nazwy procedury.", "Import Export - Komunikat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        // Eksport do pliku XML z procedury
        private bool ExpToXmlFile(string fileOut, CheckBox ckbUzywajKodowania)
        {
            // Any exception during the export is caught here and shown as an error message; the
            // caller learns of it from the false result.
            try
            {
                // The status is set before any database work, so it stays red if an exception
                // follows; the catch below replaces it with the failure text.
                UstawStatus("Trwa eksport - czekaj...", "Red");

                // Each export uses its own new connection, which the using block below disposes.
                SqlConnection Conn = new SqlConnection(GlobalSettings.Conn);

                SqlCommand cmd = new SqlCommand();

                // Przypisanie do kommendy połączenia
                cmd.Connection = Conn;

                // Nazwa procedury
                cmd.CommandText = txtExXmlProc.Text;
                // A CommandTimeout of 0 means no time limit, so a long-running procedure is never
                // cut off by a timeout.
                cmd.CommandTimeout = 0;

                // With CommandType.StoredProcedure, the contents of txtExXmlProc are taken as a
                // procedure name, not as SQL text.
                cmd.CommandType = CommandType.StoredProcedure;

                // Kodowanie z listy kodowanie
                string Kodowanie = cmbListaKodowania.Text;

                // Each parameter is added only when its checkbox is ticked, and its value comes
                // from GlobalSettings. SQL Server raises an error if a procedure receives a
                // parameter it does not declare, or misses one that has no default, so the ticked
                // boxes must match the procedure. For example, with only IdFirmy and ZakresOd
                // ticked, the call passes just @id_firmy and @zakres_daty_od.
                SqlParameter iFirma;
                if (chlExXmlIdFirmy.Checked == true)
                {
                    // Parametr IdFirmy
                    iFirma = new SqlParameter("@id_firmy", SqlDbType.Int);
                    iFirma.Value = GlobalSettings.IdFirmy;
                    cmd.Parameters.Add(iFirma);
                }

                SqlParameter iMag;
                // The warehouse parameter is sent as Int, like every optional parameter here.
                if (chlExXmlIdMag.Checked == true)
                {
                    // Parametr Id_Magazynu
                    iMag = new SqlParameter("@id_magazynu", SqlDbType.Int);
                    iMag.Value = GlobalSettings.IdMagazynu;
                    cmd.Parameters.Add(iMag);
                }

                SqlParameter iObiekt;
                if (chlExXmlIdObiektu.Checked == true)
                {
                    // Parametr id_obiektu
                    iObiekt = new SqlParameter("@id_obiektu", SqlDbType.Int);
                    iObiekt.Value = GlobalSettings.IdObiektu;
                    cmd.Parameters.Add(iObiekt);
                }

                SqlParameter iUser;
                if (chlExXmlIdUzy.Checked == true)
                {
                    // Parametr id_uzytkownika
                    iUser = new SqlParameter("@id_uzytkownika", SqlDbType.Int);
                    iUser.Value = GlobalSettings.IdUzytkownika;
                    cmd.Parameters.Add(iUser);
                }

                SqlParameter iZakresOd;
                // The range values are passed as Int, whatever GlobalSettings.ZakresOd and
                // ZakresDo hold.
                if (chlExXmlZakresOd.Checked == true)
                {
                    // Parametr zakres_daty_od
                    iZakresOd = new SqlParameter("@zakres_daty_od", SqlDbType.Int);
                    iZakresOd.Value = GlobalSettings.ZakresOd;
                    cmd.Parameters.Add(iZakresOd);
                }

                SqlParameter iZakresDo;
                if (chlExXmlZakresDo.Checked == true)
                {
                    // Parametr zakres_daty_do
                    iZakresDo = new SqlParameter("@zakres_daty_do", SqlDbType.Int);
                    iZakresDo.Value = GlobalSettings.ZakresDo;
                    cmd.Parameters.Add(iZakresDo);
                }

                SqlParameter iKontekst;
                if (chlExXmlKontekst.Checked == true)
                {
                    // Parametr kod_kontekstu
                    iKontekst = new SqlParameter("@kod_kontekstu", SqlDbType.Int);
                    iKontekst.Value = GlobalSettings.Kontekst;
                    cmd.Parameters.Add(iKontekst);
                }

                SqlParameter iIdNadrzednego;
                if (chlExXmlIdNadrzednego.Checked == true)
                {
                    // Parametr id_nadrzednego
                    iIdNadrzednego = new SqlParameter("@id_nadrzednego", SqlDbType.Int);
                    iIdNadrzednego.Value = GlobalSettings.IdNadrzednego;
                    cmd.Parameters.Add(iIdNadrzednego);
                }

                // The connection is opened only after all parameters are built; a failure to open
                // lands in the catch below and returns false.
                if (cmd.Connection.State != ConnectionState.Open)
                {
                    cmd.Connection.Open();
                }

                // Dane XML z procedury
                XmlReader inStream;

                using (Conn)
                {
                    // The reader depends on the open connection, so SaveXml must finish consuming
                    // it before the connection is closed.
                    inStream = cmd.ExecuteXmlReader();
                    // ExecuteXmlReader expects the procedure to return XML, for example through
                    // FOR XML. SaveXml receives the encoding checkbox and combo so that it can
                    // apply the chosen encoding while writing fileOut.
                    SaveXml(inStream, fileOut, ckbUzywajKodowania, cmbListaKodowania);
                    Conn.Close();
                }

                // This success path is the only one that shows btViewXML and returns true, which
                // lets btnEksportXml_Click go on to sending.
                UstawStatus("Zakończono eksport");
                btViewXML.Visible = true;
                MessageBox.Show("Dane zostały wyeksportowane do pliku.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception Ex)
            {
                // Every exception type ends here: a bad procedure name, a parameter mismatch, a
                // failed connection and SaveXml errors all give the red status, the error box and
                // a false result.
                UstawStatus("Operacja eksportu nie udała się.", "Red");
                MessageBox.Show("Operacja eksportu do pliku XML nie powiodła się! \r\n" + Ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
    }
}
