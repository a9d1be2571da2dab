/*
 * Loads a delimited text file into a SQL Server table named with the MAGEXT_IMP_ prefix, and fills
 * the text and XML import and export tabs with stored settings. The import button checks for a
 * table name and then calls SaveToDatabase_withDataSet, which checks the file and reads its first
 * line. One of two paths then drops and recreates the table, loads the lines into a DataTable,
 * bulk-copies it and runs a follow-up stored procedure when one is named. Both paths use
 * UsunSeparatorTekstu to strip the text qualifier and EscapeSqlIdentifier to bracket names. The
 * four Domyslny methods read configuration rows for the schema chosen in their combo box and
 * overwrite their tab's controls for every row, so the last row decides. The import reads the
 * table name, header flag, qualifier, procedure name and flags from controls that
 * DomyslnyImportTxt fills.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace EksportImport
{
    public partial class FrmImpExp : System.Windows.Forms.Form
    {
        //************************************************************************************
        // Import danych z pliku tekstowego do bazy danych
        //************************************************************************************
        private void SaveToDatabase_withDataSet()
        {
            string pathPlikCsv = txtImpTxtSciezka.Text;

            if (File.Exists(pathPlikCsv) == false)
            {
                MessageBox.Show("Nie znaleziono podanego pliku!", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            char separator1 = separatorImport;
            // Two readers are opened on the same file. SR2 is moved past the first line to get the
            // headers and is passed on when that line holds column names. The second reader still
            // stands at the first line, so without headers that line is imported as data too.
            StreamReader SR2 = new StreamReader(pathPlikCsv, IEncoding);
            StreamReader file = new StreamReader(pathPlikCsv, IEncoding);
            string MyString = SR2.ReadLine();
            // ReadLine returns null only when nothing is left to read, so this stops only on a
            // file with no lines at all.
            if (MyString == null)
            {
                SR2.Close(); file.Close();
                MessageBox.Show("Podany plik jest pusty!", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // With the check box set, the user id is appended after an underscore. For example,
            // name STANY and id 7 give STANY_7, so the table becomes MAGEXT_IMP_STANY_7.
            string sTableNameImp = ckbxDodIDUsrToNagTab.Checked
                ? txtTableName.Text + "_" + GlobalSettings.IdUzytkownika
                : txtTableName.Text;

            // The first line's field count fixes the number of columns for both paths. A first
            // line of a;b;c with separator ';' gives three columns, and every later line must
            // split into exactly three fields.
            string[] kolumnyNaglowkow = MyString.Split(separator1);
            DataTable dt = new DataTable();
            dt.Clear();

            // czy pierwszy wiersz zawiera nazwy kolumn
            if (ckbxNaglowkiKolumn.Checked)
            {
                ImportWithColumnNames(SR2, dt, kolumnyNaglowkow, separator1, sTableNameImp);
            }
            else
            {
                ImportWithoutColumnNames(file, dt, kolumnyNaglowkow, separator1, sTableNameImp);
            }
            SR2.Close(); file.Close();
        }

        /// <summary>
        /// Doubles each closing bracket so a name placed between [ and ] stays one identifier: a]b
        /// becomes [a]]b]. Single quotes are left alone, so callers that put the name inside a
        /// string literal also double those.
        /// </summary>
        private static string EscapeSqlIdentifier(string name)
        {
            return name.Replace("]", "]]");
        }

        /// <summary>
        /// Removes the text qualifier from the text. An empty qualifier leaves the text as it is.
        /// </summary>
        private string UsunSeparatorTekstu(string tekst)
        {
            // Replace removes every occurrence, not only those at the ends. With qualifier ' the
            // field 'O'Brien' becomes OBrien.
            return txtImpTxtSepTxt.Text == "" ? tekst : tekst.Replace(txtImpTxtSepTxt.Text, string.Empty);
        }

        /// <summary>
        /// Recreates the target table with one nvarchar(4000) column per header and loads the lines
        /// from a reader that is already past the header line. It then bulk-copies them and runs
        /// the follow-up procedure when one is named.
        /// </summary>
        private void ImportWithColumnNames(StreamReader file, DataTable dt, string[] kolumnyNaglowkow, char separator1, string sTableNameImp)
        {
            SqlConnection edConn = new SqlConnection(GlobalSettings.Conn);

            // The name is escaped twice here: brackets for the identifier, and single quotes
            // because it also sits inside the object_id string literal. The drop part outside the
            // literal needs only the bracket escaping.
            string dropTable = "if object_id('[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp).Replace("'", "''") + "]') is not null \r\n drop table [MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "]";
            string tablica = "CREATE TABLE [dbo].[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "](\r\n";

            for (int i = 0; i < kolumnyNaglowkow.Length; i++)
            {
                // Headers a and b build [a] [nvarchar](4000) NULL, then [b] [nvarchar](4000) NULL
                // with no trailing comma. Every column is nullable text, so the string values go
                // in without conversion.
                tablica += "  [" + EscapeSqlIdentifier(kolumnyNaglowkow[i]) + "] [nvarchar](4000) NULL";
                if (i < kolumnyNaglowkow.Length - 1) tablica += ",";
                tablica += "\r\n";
            }
            tablica += ")";

            // Usunięcie separatorów tekstu z definicji tabeli
            tablica = UsunSeparatorTekstu(tablica);

            // The drop must run before the create, otherwise creating over an existing table of
            // the same name fails.
            tworzenieTabeli(dropTable); tworzenieTabeli(tablica);

            foreach (string nazwaKolumny in kolumnyNaglowkow)
            {
                // Names are cleaned the same way as the DDL was, so the DataTable columns match
                // the SQL columns. Two headers that are equal after cleaning make Columns.Add
                // throw a DuplicateNameException.
                string cleanName = UsunSeparatorTekstu(nazwaKolumny);
                dt.Columns.Add(new DataColumn(cleanName));
            }

            // Reading goes on from where the reader stands, which on this path is the second line
            // of the file.
            while (!file.EndOfStream)
            {
                string MyData = file.ReadLine();
                char[] charSeparators = new char[] { separator1 };
                // Split ignores qualifiers, so a separator inside quoted text adds a field, and
                // that line then fails the count check below.
                string[] podzial = MyData.Split(charSeparators);

                // Lines with a different field count are skipped without notice. With three
                // columns, a;b gives two fields and is dropped. A blank line gives one field, so
                // it is dropped unless the file has a single column, where it adds an empty value.
                if (podzial.Length == dt.Columns.Count)
                {
                    DataRow dr = dt.NewRow();

                    string[] cleanedData = new string[podzial.Length];
                    for (int j = 0; j < podzial.Length; j++)
                    {
                        // Qualifier removal comes before Trim, so spaces just inside the qualifier
                        // are trimmed too: with qualifier " the field " x " gives x.
                        cleanedData[j] = UsunSeparatorTekstu(podzial[j]).Trim();
                    }

                    dr.ItemArray = cleanedData;
                    dt.Rows.Add(dr);
                }
            }

            // Tworzę obiekt do zaimportowania danych do bazy.
            SqlBulkCopy sbc = new SqlBulkCopy(edConn.ConnectionString, SqlBulkCopyOptions.TableLock);
            // The destination is bracketed the same way as in the CREATE statement, so it names
            // the table that was just created.
            sbc.DestinationTableName = "[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "]";
            // SqlRowsCopied fires after every 10 rows sent to the server and calls
            // OnSqlRowsCopied.
            sbc.NotifyAfter = 10;
            sbc.SqlRowsCopied += new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
            // The whole table goes as one batch, and BatchSize is later shown as the imported row
            // count. The figure is therefore the number of lines kept by the field-count check:
            // 100 data lines with 3 skipped report 97.
            sbc.BatchSize = dt.Rows.Count;

            if (edConn.State != ConnectionState.Open)
            {
                edConn.Open();
            }

            using (edConn)
            {
                // A timeout of 0 lets the copy run without a time limit, so a large file is not
                // cut off partway.
                sbc.BulkCopyTimeout = 0;
                sbc.WriteToServer(dt);
                sbc.Close();
                edConn.Close();
                // Licznik wyswietla ilość zaimportowanych wierszy.
                lblSqlRowsLicznik.Text = ("Zaimportowano: " + sbc.BatchSize.ToString() + " wierszy.");
                // Refresh repaints the label at once, before the modal message box below blocks
                // the form.
                lblSqlRowsLicznik.Refresh();
                MessageBox.Show("Zaimportowano " + sbc.BatchSize.ToString() + " wierszy do tabeli MAGEXT_IMP_" + sTableNameImp + ".", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);

                UstawStatus("Zakończono import");
            }

            // Uruchomienie procedury SQL po zakończeniu importu danych do bazy.
            if (impTxtNazwaProc.Text != "")
            {
                // The procedure runs only when a name is given. The nine import flag check boxes,
                // which DomyslnyImportTxt fills from the configuration, are passed along with it.
                bool wykonanoProcedureImport = UruchomProcedureSQL(chlImpTxtIdFirmy, chlImpTxtIdMag, chlImpTxtIdObiektu, chlImpTxtIdUzy,
                                                    chlImpTxtZakresOd, chlImpTxtZakresDo, chlImpTxtKontekst, chlImpTxtIdNadrzednego,
                                                    chlImpTxtSciezka, impTxtNazwaProc.Text);

                if (wykonanoProcedureImport == false)
                {
                    MessageBox.Show("Wykonano procedurę SQL po imporcie danych", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Nie podano nazwy procedury.\r\nProces zakończył się na imporcie danych.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Recreates the target table with generated column names and imports every line of the
        /// file, the first one included, because the reader passed in has not been read yet.
        /// </summary>
        private void ImportWithoutColumnNames(StreamReader file, DataTable dt, string[] kolumnyNaglowkow, char separator1, string sTableNameImp)
        {
            SqlConnection edConn2 = new SqlConnection(GlobalSettings.Conn);

            string dropTable = "if object_id('[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp).Replace("'", "''") + "]') is not null \r\n drop table [MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "]";
            string tablica1 = "CREATE TABLE [dbo].[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "](\r\n";

            for (int i = 0; i < kolumnyNaglowkow.Length; i++)
            {
                // Column names come from the index alone, so no file text reaches the DDL. A first
                // line of x;y;z gives Kolumna_0, Kolumna_1 and Kolumna_2.
                tablica1 += "  [Kolumna_" + i + "] [nvarchar](4000) NULL";
                if (i < kolumnyNaglowkow.Length - 1) tablica1 += ",";
                tablica1 += "\r\n";
            }
            tablica1 += ")\r\n";

            tworzenieTabeli(dropTable); tworzenieTabeli(tablica1);

            // The DataTable columns get the same generated names, so they match the SQL table
            // column for column.
            for (int i = 0; i < kolumnyNaglowkow.Length; i++)
                dt.Columns.Add(new DataColumn("Kolumna_" + i));

            while (!file.EndOfStream)
            {
                string MyData = file.ReadLine();
                // On this path values are stored raw and are cleaned only after all lines have
                // been read.
                string[] podzial = MyData.Split(separator1);

                if (podzial.Length == dt.Columns.Count)
                {
                    DataRow dr = dt.NewRow();
                    // ItemArray takes the split array as it is, so qualifiers and surrounding
                    // spaces are still present at this point.
                    dr.ItemArray = podzial;
                    dt.Rows.Add(dr);
                }
            }

            // The DataSet holds only this one table, so the outer loop runs once and ds.Tables[h]
            // is dt itself.
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            for (int h = 0; h < ds.Tables.Count; h++)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        try
                        {
                            // Each cell is replaced with its trimmed, qualifier-free text. A cell
                            // that fails shows a message and keeps its raw value, and the loop
                            // goes on with the next cell.
                            ds.Tables[h].Rows[i][j] = UsunSeparatorTekstu(ds.Tables[h].Rows[i][j].ToString()).Trim();
                        }
                        catch { MessageBox.Show("Brak separatora tekstu "); }
                    }
                }
            }

            // dt2 is the same object as dt, now holding the cleaned values.
            DataTable dt2 = ds.Tables[0];

            // Tworzę obiekt do zaimportowania danych do bazy.
            SqlBulkCopy sbc = new SqlBulkCopy(edConn2.ConnectionString, SqlBulkCopyOptions.TableLock);
            sbc.DestinationTableName = "[MAGEXT_IMP_" + EscapeSqlIdentifier(sTableNameImp) + "]";
            sbc.NotifyAfter = 10;
            sbc.SqlRowsCopied += new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
            // As on the header path, one batch holds every row, and its size is the count reported
            // below.
            sbc.BatchSize = dt2.Rows.Count;

            // The connection is only opened and disposed, because the bulk copy uses its own
            // connection.
            if (edConn2.State == ConnectionState.Closed)
            {
                edConn2.Open();
            }

            using (edConn2)
            {
                sbc.BulkCopyTimeout = 0;
                sbc.WriteToServer(dt2);
                sbc.Close();
                edConn2.Close();
            }

            // Licznik wyswietla ilość zaimportowanych wierszy.
            lblSqlRowsLicznik.Text = ("Zaimportowano: " + sbc.BatchSize.ToString() + " wierszy.");
            lblSqlRowsLicznik.Refresh();
            // On this path the status bar shows the row count rather than a plain completion text.
            UstawStatus("Zaimportowano: " + sbc.BatchSize.ToString() + " wierszy.");
            MessageBox.Show("Zaimportowano " + sbc.BatchSize.ToString() + " wierszy do tabeli MAGEXT_IMP_" + sTableNameImp + ".", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Uruchomienie procedury SQL po zakończeniu importu danych do bazy.
            if (impTxtNazwaProc.Text != "")
            {
                // The same rule as on the header path applies: the procedure runs only when its
                // name box is filled.
                bool wykonanoProcedureImport = UruchomProcedureSQL(chlImpTxtIdFirmy, chlImpTxtIdMag, chlImpTxtIdObiektu, chlImpTxtIdUzy,
                                                chlImpTxtZakresOd, chlImpTxtZakresDo, chlImpTxtKontekst, chlImpTxtIdNadrzednego,
                                                chlImpTxtSciezka, impTxtNazwaProc.Text);
                if (wykonanoProcedureImport == false)
                {
                    MessageBox.Show("Wykonano procedurę SQL po imporcie danych", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Nie podano nazwy procedury.\r\nProces zakończył się na imporcie danych.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills the text export tab from the configuration of the schema chosen in
        /// cmbExTxtSchemat, after first loading the e-mail address for the current object.
        /// </summary>
        private void DomyslnyEksportTxt()
        {
            SqlConnection edConn = new SqlConnection(GlobalSettings.Conn);
            // The open sits before the try block, so a failed open is not caught by the handler
            // below and reaches the caller.
            if (edConn.State != ConnectionState.Open) edConn.Open();

            using (edConn)
            {
                try
                {
                    SqlCommand emailCommand = new SqlCommand
                    {
                        CommandText = "MAGEXT_SG_Pobierz_email",
                        CommandType = CommandType.StoredProcedure,
                        Connection = edConn
                    };
                    // GlobalSettings.IdObiektu is the procedure's only parameter.
                    emailCommand.Parameters.Add("@id_obiektu", SqlDbType.Int);
                    emailCommand.Parameters["@id_obiektu"].Value = GlobalSettings.IdObiektu;

                    SqlDataReader emailReader = emailCommand.ExecuteReader();
                    // Each returned row overwrites the address box. With several rows the last
                    // e-mail read is kept, and with none the box stays as it was.
                    while (emailReader.Read())
                    {
                        txtAdresDo.Text = emailReader["e_mail"].ToString();
                    }

                    // With nothing selected in the combo box, ToString on a null SelectedValue
                    // throws, and the catch below reports it.
                    SqlDataReader configReader = Magext_ks_odczytaj_konfiguracje(cmbExTxtSchemat.SelectedValue.ToString());
                    // Each configuration row overwrites the controls, so the last row read decides
                    // the settings.
                    while (configReader.Read())
                    {
                        exNazwaSchematu.Text = configReader["NAZWA_SCHEMATU"].ToString();
                        exNazwaProcedury.Text = configReader["NAZWA_PROCEDURY"].ToString();
                        // Only the exact text 1 checks the box; any other value leaves it clear.
                        chkFirstRowColumnNames.Checked = configReader["CZY_NAZWY_KOLUMNY"].ToString() == "1";

                        // Upper-casing lets tab or Tab match the TAB case below. The
                        // other-separator box still gets the raw value, so its case is kept.
                        string separator = configReader["SEPARATOR"].ToString().ToUpper();

                        // Encoding
                        switch (configReader["KODOWANIE"].ToString())
                        {
                            case "ASCII": rdbASCII.Checked = true; break;
                            case "Unicode": rdbUnicode.Checked = true; break;
                            case "UTF7": rdbUTF7.Checked = true; break;
                            case "UTF8": rdbUTF8.Checked = true; break;
                            case "1250": rbWindows1250.Checked = true; break;
                            // An unknown encoding name falls back to UTF8.
                            default: rdbUTF8.Checked = true; break;
                        }

                        // Separator
                        switch (separator)
                        {
                            case ";": rdbSemicolon.Checked = true; break;
                            case "TAB": rdbTab.Checked = true; break;
                            // Any value other than ; or TAB selects the other-separator option and
                            // copies the stored value into its box.
                            default:
                                rdbSeparatorOther.Checked = true;
                                txtSeparatorOtherChar.Text = configReader["SEPARATOR"].ToString();
                                break;
                        }

                        exTxtSciezka.Text = configReader["SCIEZKA"].ToString();
                        string path = configReader["SCIEZKA"].ToString();
                        // Splitting on backslash and taking the last part gives the text after the
                        // final backslash, so C:\Eksport\stany.txt gives stany.txt. A path with no
                        // backslash is kept whole. The result only preselects the save dialog's
                        // file name.
                        string fileName = path.Split('\\').Last();
                        Zapisz.FileName = fileName;

                        // Common flags
                        string[] keys = {
                            "ID_FIRMY", "ID_MAGAZYNU", "ID_OBIEKTU", "ID_UZYTKOWNIKA",
                            "ZAKRES_OD", "ZAKRES_DO", "KOD_KONTEKSTU", "ID_NADRZEDNEGO"
                        };

                        // keys and cbs are paired by index, so both arrays must keep the same
                        // length and order. A key with no matching box would index past the end of
                        // cbs.
                        CheckBox[] cbs = {
                            chlExTxtIdFirmy, chlExTxtIdMag, chlExTxtIdObiektu, chlExTxtIdUzy,
                            chlExTxtZakresOd, chlExTxtZakresDo, chlExTxtKontekst, chlExTxtIdNadrzednego
                        };

                        // A key missing from the result set makes the reader indexer throw, which
                        // ends the whole load through the catch below.
                        for (int i = 0; i < keys.Length; i++)
                            cbs[i].Checked = configReader[keys[i]].ToString() == "1";

                        // Mail checkbox
                        switch (configReader["WYSLIJ_PO_EXPORCIE"].ToString())
                        {
                            // Only 1 turns sending on; 0 and every other value turn it off.
                            case "0": chkTXTWyslijEmail.Checked = false; break;
                            case "1": chkTXTWyslijEmail.Checked = true; break;
                            default: chkTXTWyslijEmail.Checked = false; break;
                        }
                    }
                    configReader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie udało się odczytać konfiguracji! \n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    // This runs on success and on failure, and the enclosing using then disposes
                    // the already closed connection.
                    edConn.Close();
                }
            }
        }

        /// <summary>
        /// Fills the text import tab. SaveToDatabase_withDataSet and both import paths later read
        /// the table name, header flag, text qualifier, procedure name and the nine procedure flags
        /// set here.
        /// </summary>
        private void DomyslnyImportTxt()
        {
            SqlConnection edConn = new SqlConnection(GlobalSettings.Conn);
            try
            {
                // Here the open is inside the try, so a connection failure is reported by the same
                // message box as a read failure.
                if (edConn.State != ConnectionState.Open) edConn.Open();

                using (edConn)
                {
                    SqlDataReader configReader = Magext_ks_odczytaj_konfiguracje(cmbImpTxtSchemat.SelectedValue.ToString());
                    // A null reader skips the fill and leaves the controls as they were.
                    if (configReader != null)
                    {
                        while (configReader.Read())
                        {
                            impTxtNazwaSchematu.Text = configReader["NAZWA_SCHEMATU"].ToString();
                            impTxtNazwaProc.Text = configReader["NAZWA_PROCEDURY"].ToString();
                            ckbxNaglowkiKolumn.Checked = configReader["CZY_NAZWY_KOLUMNY"].ToString() == "1";

                            // Kodowanie
                            switch (configReader["KODOWANIE"].ToString())
                            {
                                case "iso88592": rdbIIso88592.Checked = true; break;
                                case "Ansi": rdbIAnsi.Checked = true; break;
                                case "UTF8": rdbIUtf8.Checked = true; break;
                                case "cp1250": rdcp852.Checked = true; break;
                                case "1250": rbWin1250.Checked = true; break;
                                // An unknown encoding name falls back to UTF-8.
                                default: rdbIUtf8.Checked = true; break;
                            }

                            // Separator
                            switch (configReader["SEPARATOR"].ToString())
                            {
                                // The separator is compared as stored, without upper-casing, so
                                // only the exact text TAB selects the tab option.
                                case ";": rdbSrednik.Checked = true; break;
                                case "TAB": rdbTabulator.Checked = true; break;
                                default:
                                    rdbInny.Checked = true;
                                    impTxtSeparator.Text = configReader["SEPARATOR"].ToString();
                                    break;
                            }

                            // File path
                            txtImpTxtSciezka.Text = configReader["SCIEZKA"].ToString();
                            string path = configReader["SCIEZKA"].ToString();
                            string fileName = path.Split('\\').Last();
                            Zapisz.FileName = fileName;

                            // Table name
                            string tableName = configReader["TABELA_IMP"].ToString().Replace("MAGEXT_IMP_", string.Empty);
                            // The stored name keeps its MAGEXT_IMP_ prefix, which is stripped
                            // because the import adds it again, so MAGEXT_IMP_STANY becomes STANY.
                            // Replace removes the prefix wherever it appears in the name.
                            txtTableName.Text = tableName;

                            // Separator TXT
                            txtImpTxtSepTxt.Text = configReader["SEPARATOR_TXT"].ToString();

                            // Common flags
                            string[] keys = {
                                "ID_FIRMY", "ID_MAGAZYNU", "ID_OBIEKTU", "ID_UZYTKOWNIKA",
                                "ZAKRES_OD", "ZAKRES_DO", "KOD_KONTEKSTU", "ID_NADRZEDNEGO", "SCIEZKA_CHK"
                            };

                            // There are nine pairs by index, as in the export default, with
                            // SCIEZKA_CHK driving the path flag that is passed to the procedure.
                            CheckBox[] cbs = {
                                chlImpTxtIdFirmy, chlImpTxtIdMag, chlImpTxtIdObiektu, chlImpTxtIdUzy,
                                chlImpTxtZakresOd, chlImpTxtZakresDo, chlImpTxtKontekst, chlImpTxtIdNadrzednego, chlImpTxtSciezka
                            };

                            for (int i = 0; i < keys.Length; i++)
                                cbs[i].Checked = configReader[keys[i]].ToString() == "1";

                            // ID checkbox(es)
                            if (configReader["DODAJ_ID_DO_TAB"].ToString() == "1")
                            {
                                // When the user id is added to the table name, the user-id check
                                // box is disabled. Its checked state still comes from
                                // ID_UZYTKOWNIKA in the loop above.
                                ckbxDodIDUsrToNagTab.Checked = true;
                                chlImpTxtIdUzy.Enabled = false;
                            }
                            else
                            {
                                ckbxDodIDUsrToNagTab.Checked = false;
                                // This repeats the loop's result for ID_UZYTKOWNIKA, which already
                                // checked the box when the value is 1.
                                if (configReader["ID_UZYTKOWNIKA"].ToString() == "1")
                                {
                                    chlImpTxtIdUzy.Checked = true;
                                }
                            }
                        }
                        configReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się odczytać konfiguracji! \n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                edConn.Close();
            }
        }


        /// <summary>
        /// The status turns red before the check, and an empty table name stops the import before
        /// the file is touched.
        /// </summary>
        private void btnSave_Direct_Click(object sender, EventArgs e)
        {
            UstawStatus("Trwa import - czekaj...", "Red");
            if (txtTableName.Text != "")
            {
                SaveToDatabase_withDataSet();
            }
            else
            {
                UstawStatus("Operacja importu nie udała się.", "Red");
                MessageBox.Show("Nie podano nazwy tabeli proces importu nie został wykonany!", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ImpTxtSciezkaPliku_TextChanged(object sender, EventArgs e)
        {
            // Any change to the path text recomputes the folder and file name. An emptied box
            // keeps the last ones, and a root path has no folder.
            fileCSV = ImpTxtSciezkaPliku.Text;
            if (fileCSV.Trim() == "") return;
            // For C:\Dane\plik.csv this sets dirCSV to C:\Dane and FileNameCSV to plik.csv.
            // fileCSV itself is updated even when the text is blank.
            System.IO.FileInfo fi1 = new System.IO.FileInfo(fileCSV);
            dirCSV = fi1.DirectoryName;
            FileNameCSV = fi1.Name;
        }

        // Domyślna konfiguracja Eksportu do pliku XML
        private void DomyslnyEksportXml()
        {

            // Any failure, including a missing configuration column or no selected schema, shows
            // the error and removes the XML export tab from the form.
            try
            {
                SqlConnection edConn = new SqlConnection(GlobalSettings.Conn);
                if (edConn.State != ConnectionState.Open) edConn.Open();

                using (edConn)
                {
                    SqlCommand emailCommand = new SqlCommand
                    {
                        CommandText = "MAGEXT_SG_Pobierz_email",
                        CommandType = CommandType.StoredProcedure,
                        Connection = edConn
                    };
                    emailCommand.Parameters.Add("@id_obiektu", SqlDbType.Int);
                    emailCommand.Parameters["@id_obiektu"].Value = GlobalSettings.IdObiektu;

                    SqlDataReader emailReader = emailCommand.ExecuteReader();
                    while (emailReader.Read())
                    {
                        txtAdresDoXml.Text = emailReader["e_mail"].ToString();
                    }

                    // Each row overwrites the controls, so the last row read decides the settings.
                    SqlDataReader configReader = Magext_ks_odczytaj_konfiguracje(cmbExXmlSchemat.SelectedValue.ToString());
                    while (configReader.Read())
                    {
                        // Procedure name
                        txtExXmlProc.Text = configReader["NAZWA_PROCEDURY"].ToString();

                        // File path and save dialog name
                        string path = configReader["SCIEZKA"].ToString();
                        txtExXmlSciezka.Text = path;
                        string fileName = path.Split('\\').Last();
                        Zapisz.FileName = fileName;

                        // Common flags
                        string[] keys = {
                            "ID_FIRMY", "ID_MAGAZYNU", "ID_OBIEKTU", "ID_UZYTKOWNIKA",
                            "ZAKRES_OD", "ZAKRES_DO", "KOD_KONTEKSTU", "ID_NADRZEDNEGO"
                        };

                        CheckBox[] cbs = {
                            chlExXmlIdFirmy, chlExXmlIdMag, chlExXmlIdObiektu, chlExXmlIdUzy,
                            chlExXmlZakresOd, chlExXmlZakresDo, chlExXmlKontekst, chlExXmlIdNadrzednego
                        };

                        // Keys and check boxes are paired by index, as in the text defaults.
                        for (int i = 0; i < keys.Length; i++)
                            cbs[i].Checked = configReader[keys[i]].ToString() == "1";

                        // KS flag: the XML is written and read in the wrapped form
                        GlobalSettings.FormatKS = configReader["KS"].ToString() == "1";

                        // Email notification flag
                        switch (configReader["WYSLIJ_PO_EXPORCIE"].ToString())
                        {
                            // Only 1 enables the e-mail after export; any other value disables it.
                            case "0": chkXmlWyslijEmail.Checked = false; break;
                            case "1": chkXmlWyslijEmail.Checked = true; break;
                            default: chkXmlWyslijEmail.Checked = false; break;
                        }

                        // Encoding
                        switch (configReader["KODOWANIE"].ToString())
                        {
                            // Only these five names are copied over. Anything else, even another
                            // valid encoding name, sets UTF-8, so the combo box always ends on one
                            // of the five.
                            case "UTF-8":
                                cmbListaKodowania.Text = "UTF-8";
                                break;
                            case "windows-1250":
                                cmbListaKodowania.Text = "windows-1250";
                                break;
                            case "windows-1252":
                                cmbListaKodowania.Text = "windows-1252";
                                break;
                            case "iso-8859-1":
                                cmbListaKodowania.Text = "iso-8859-1";
                                break;
                            case "iso-8859-2":
                                cmbListaKodowania.Text = "iso-8859-2";
                                break;
                            default:
                                cmbListaKodowania.Text = "UTF-8";
                                break;
                        }
                    }

                    // This is reached only when no exception occurred. An exception inside the
                    // using block still disposes the connection.
                    configReader.Close();
                    edConn.Close();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                tabControl1.TabPages.Remove(tpEksportXml);
            }
        }

        // Domyślna konfiguracja Importu z pliku XML
        private void DomyslnyImportXml()
        {

            // Any exception is swallowed here: the XML import tab is removed and no message is
            // shown.
            try
            {
                SqlConnection edConn = new SqlConnection(GlobalSettings.Conn);
                if (edConn.State != ConnectionState.Open) edConn.Open();

                using (edConn)
                {
                    SqlDataReader configReader = Magext_ks_odczytaj_konfiguracje(cmbImpXmlSchemat.SelectedValue.ToString());
                    // The last row read sets the controls.
                    while (configReader.Read())
                    {
                        // Procedure name
                        txtImpXmlProc.Text = configReader["NAZWA_PROCEDURY"].ToString();

                        // File path and save dialog name
                        string path = configReader["SCIEZKA"].ToString();
                        txtImpXmlSciezka.Text = path;
                        string fileName = path.Split('\\').Last();
                        Zapisz.FileName = fileName;

                        // Common flags
                        string[] keys = {
                            "ID_FIRMY", "ID_MAGAZYNU", "ID_OBIEKTU", "ID_UZYTKOWNIKA",
                            "ZAKRES_OD", "ZAKRES_DO", "KOD_KONTEKSTU", "ID_NADRZEDNEGO", "SCIEZKA_CHK"
                        };

                        // There are nine pairs, as in the text import default, with SCIEZKA_CHK
                        // driving chlImpXmlSciezka.
                        CheckBox[] cbs = {
                            chlImpXmlIdFirmy, chlImpXmlIdMag, chlImpXmlIdObiektu, chlImpXmlIdUzy,
                            chlImpXmlZakresOd, chlImpXmlZakresDo, chlImpXmlKontekst, chlImpXmlIdNadrzednego, chlImpXmlSciezka
                        };

                        // Set all flags
                        for (int i = 0; i < keys.Length; i++)
                            cbs[i].Checked = configReader[keys[i]].ToString() == "1";
                    }

                    configReader.Close();
                    edConn.Close();
                }
            }
            catch
            {
                tabControl1.TabPages.Remove(tpImportXml);
            }
        }
    }
}
