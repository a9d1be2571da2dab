/*
 * Moves XML data between files, SQL Server stored procedures and configuration rows for the form's
 * import tabs. An XML import reads a file, in one mode cutting the first dokumenty element out of
 * a wrapped file, re-serialises it through a DataSet and passes it to the procedure named in the
 * text box via UruchomProcedureSQL. In that call, ticked checkboxes decide which GlobalSettings
 * values become parameters. The rate import runs as a fixed sequence: PobierzListeTablic writes
 * dir.txt, PobierzKursyTablica reads it and fetches one rate table, ZapiszKursyDoBazy inserts that
 * XML, then the procedure runs. Checkbox states are saved as 1/0 flags in MAGEXT_ks_konf_ie, and
 * UstawStatus reports progress on the status strip.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;                 //biblioteki dodane automatycznie w przypadku używania SQL i okienek


namespace EksportImport
{
    public partial class FrmImpExp : System.Windows.Forms.Form
    {


        /// <summary>
        /// Writes the reader's XML to sciezka, with an optional XML declaration whose encoding is
        /// the combo box text. Loading into an XmlDocument first lets the declaration be inserted
        /// as a node ahead of everything else. In FormatKS mode the saved file is then overwritten
        /// by a string rewrite of OuterXml that wraps it in the XMLtop and XMLbottom resources and
        /// adds the namespace to the dokumenty tag, which is the wrapped layout btnImportXml_Click
        /// unpacks.
        /// </summary>
        private static void SaveXml(System.Xml.XmlReader xml, string sciezka, CheckBox ckbUzywajKodowania, ComboBox cmbListaKodowania)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(xml); // Nadanie zmiennej przechowującej dane XML
            if (ckbUzywajKodowania.Checked) // Tworzenie nagłówka
            {
                System.Xml.XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", cmbListaKodowania.Text, null);
                // A declaration has to come first, so it goes before FirstChild when that is a
                // processing instruction, and before DocumentElement otherwise.
                if (doc.FirstChild is System.Xml.XmlProcessingInstruction)
                    doc.InsertBefore(xmldecl, doc.FirstChild);
                else
                {
                    System.Xml.XmlElement root = doc.DocumentElement;
                    doc.InsertBefore(xmldecl, root);
                }
                doc.Save(sciezka);
            }
            else { doc.Save(sciezka); }
            if (GlobalSettings.FormatKS == true)
            {
                string endNode = doc.OuterXml;
                string xmlHeader = EksportImport.Properties.Resources.XMLtop;
                // OuterXml already contains any declaration inserted above; the XMLremove resource
                // text is deleted from it before the header resource is placed in front.
                endNode = endNode.Replace(EksportImport.Properties.Resources.XMLremove, "");
                endNode = xmlHeader + endNode;
                // The rewrite is plain text replacement, so it matches only the exact text
                // "<dokumenty>"; a dokumenty tag that already carries attributes is left
                // unchanged.
                endNode = endNode.Replace("<dokumenty>", "<dokumenty xmlns=\"http://www.ks-ewd.pl/osoz-edi\">");
                string xmlBottom = EksportImport.Properties.Resources.XMLbottom;
                endNode = endNode + "\n" + xmlBottom;
                // WriteAllText replaces the file that Save just wrote, so in this mode only the
                // rewritten text stays on disk.
                System.IO.File.WriteAllText(sciezka, endNode);
            }
        }

        /// <summary>
        /// Saves the XML-import procedure name, path and checkbox states into the configuration row
        /// whose NAZWA_UZYTKOWNIKA matches the selected scheme and whose CNF is 1. Each checkbox is
        /// stored as a TinyInt, 1 when ticked and 0 otherwise.
        /// </summary>
        private void btnZapiszKonfImpXml_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
            // SelectedValue is read before the try, so with no scheme selected the ToString call
            // on null throws outside this handler's catch.
            string nazwaUzytkownika = cmbImpXmlSchemat.SelectedValue.ToString();
            string updateProfile = "UPDATE dbo.MAGEXT_ks_konf_ie set NAZWA_PROCEDURY=@ProcImp, SCIEZKA=@Sciezka, ID_FIRMY=@IdFirmy, ID_MAGAZYNU=@IdMag, ID_OBIEKTU=@IdObiektu, ID_UZYTKOWNIKA=@IdUzytkownika,  ZAKRES_OD=@ZakresOd, ZAKRES_DO=@ZakresDo, KOD_KONTEKSTU=@Kontekst, ID_NADRZEDNEGO=@IdNadrzednego, SCIEZKA_CHK=@SCIEZKA_CHK  where NAZWA_UZYTKOWNIKA=@NazwaUzytkownika and CNF=1";


            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }

                SqlCommand myCommand = new SqlCommand(updateProfile, conn);
                myCommand.CommandTimeout = 0;

                SqlParameter sqlParam1 = new SqlParameter("@ProcImp", System.Data.SqlDbType.VarChar, 100);
                sqlParam1.Value = txtImpXmlProc.Text;
                myCommand.Parameters.Add(sqlParam1);

                SqlParameter sqlParam2 = new SqlParameter("@Sciezka", System.Data.SqlDbType.VarChar, 255);
                sqlParam2.Value = txtImpXmlSciezka.Text;
                myCommand.Parameters.Add(sqlParam2);


                SqlParameter sqlParam3 = new SqlParameter("@IdFirmy", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlIdFirmy.Checked == true)
                {
                    sqlParam3.Value = 1;
                }
                else
                {
                    sqlParam3.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam3);


                SqlParameter sqlParam4 = new SqlParameter("@IdMag", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlIdMag.Checked == true)
                {
                    sqlParam4.Value = 1;
                }
                else
                {
                    sqlParam4.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam4);


                SqlParameter sqlParam5 = new SqlParameter("@IdObiektu", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlIdObiektu.Checked == true)
                {
                    sqlParam5.Value = 1;
                }
                else
                {
                    sqlParam5.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam5);


                SqlParameter sqlParam6 = new SqlParameter("@IdUzytkownika", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlIdUzy.Checked == true)
                {
                    sqlParam6.Value = 1;
                }
                else
                {
                    sqlParam6.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam6);


                SqlParameter sqlParam7 = new SqlParameter("@ZakresOd", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlZakresOd.Checked == true)
                {
                    sqlParam7.Value = 1;
                }
                else
                {
                    sqlParam7.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam7);


                SqlParameter sqlParam8 = new SqlParameter("@ZakresDo", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlZakresDo.Checked == true)
                {
                    sqlParam8.Value = 1;
                }
                else
                {
                    sqlParam8.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam8);


                SqlParameter sqlParam9 = new SqlParameter("@Kontekst", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlKontekst.Checked == true)
                {
                    sqlParam9.Value = 1;
                }
                else
                {
                    sqlParam9.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam9);


                SqlParameter sqlParam10 = new SqlParameter("@IdNadrzednego", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlIdNadrzednego.Checked == true)
                {
                    sqlParam10.Value = 1;
                }
                else
                {
                    sqlParam10.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam10);


                SqlParameter sqlParam11 = new SqlParameter("@SCIEZKA_CHK", System.Data.SqlDbType.TinyInt);
                if (chlImpXmlSciezka.Checked == true)
                {
                    sqlParam11.Value = 1;
                }
                else
                {
                    sqlParam11.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam11);

                myCommand.Parameters.AddWithValue("@NazwaUzytkownika", nazwaUzytkownika);

                // The affected-row count is not checked, so an update that matches no row still
                // shows the success message.
                myCommand.ExecuteNonQuery();
                MessageBox.Show("Zapisano nową konfigurację.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


            catch (Exception)
            {
                // Any failure lands here, including failure to open the connection; the exception
                // text is not shown to the user.
                MessageBox.Show("Nie udało się zapisać nowej konfiguracji!", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            finally
            {
                // Runs on both paths; Close on a connection that never opened does nothing.
                conn.Close();
            }


        }
        /// <summary>
        /// Imports the chosen XML file through the stored procedure named in txtImpXmlProc. The
        /// file is loaded into a DataSet and written back out with GetXml, so the procedure
        /// receives the DataSet's rendering of the data, not the raw file text. UruchomProcedureSQL
        /// returns false on success; only then is success reported and the form closed. On failure
        /// that method has already shown its own message, and the form stays open.
        /// </summary>
        public void btnImportXml_Click(object sender, EventArgs e)
        {
            // An empty procedure name stops the import before any file access.
            if (txtImpXmlProc.Text != "")
            {
                UstawStatus("Trwa import - czekaj...", "Red");
                DataSet xml = new DataSet();
                string sciezka = txtImpXmlSciezka.Text.Replace(@"\", @"\\");             // eliminacja konfliktu między \ (backslash) a \\ (backslash, backslash) poprzez duplikację znaków
                if (System.IO.File.Exists(sciezka))
                {

                    // In FormatKS mode the file is the wrapped layout SaveXml produces: the
                    // namespace is taken off the dokumenty tag and only the first dokumenty
                    // element is kept for parsing.
                    if (GlobalSettings.FormatKS == true)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        string xmlData;                                                         // dane odczytane z pliku
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(sciezka))
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                sb.AppendLine(line);
                            }
                        }
                        xmlData = sb.ToString();
                        xmlData = xmlData.Replace("<dokumenty xmlns=\"http://www.ks-ewd.pl/osoz-edi\">", "<dokumenty>");                      // usuwa z importu linię nagłówka xml, żeby móc usinąć część z dokumentami XML
                        string[] wzorce = System.Text.RegularExpressions.Regex.Split(xmlData, "<dokumenty>");                                    // wzorce = podział stringa xml. od '<dokumenty xmlns="http://www.ks-ewd.pl/osoz-edi">'
                        string xmlBottom = EksportImport.Properties.Resources.XMLbottom;                                        //usunięcie z importu XMLa noga (2017-01-26)
                        xmlData = xmlData.Replace(xmlBottom, "");                                                       // usunięcie ze sciezki do importu stopki XML. aby parsowany XML mial dobrą strukturę
                        // Example: "head<dokumenty><d/></dokumenty>tail" splits on the opening tag
                        // into "head" and "<d/></dokumenty>tail". The tag is put back, the split
                        // on the closing tag leaves "<dokumenty><d/>", and appending the closing
                        // tag gives "<dokumenty><d/></dokumenty>". A file with no opening tag
                        // gives a one-element array, so index 1 throws here, before the try below.
                        wzorce[1] = "<dokumenty>" + wzorce[1];
                        string[] dokumenty = System.Text.RegularExpressions.Regex.Split(wzorce[1], "</dokumenty>");
                        dokumenty[0] = dokumenty[0] + "</dokumenty>";
                        StringReader theReader = new StringReader(dokumenty[0]);
                        xml.ReadXml(theReader);

                    }
                    else
                    {
                        // Without the wrapper, ReadXml infers the tables directly from the file's
                        // structure.
                        xml.ReadXml(sciezka);
                    }

                    string xmlData2 = xml.GetXml();

                    try
                    {
                        SqlParameter xmlDataToImport = new SqlParameter("@XmlData", System.Data.SqlDbType.Xml);
                        xmlDataToImport.Value = xmlData2;
                        // The XML parameter is added only when chlImpXmData is ticked; the other
                        // checkboxes each add one GlobalSettings value under a fixed parameter
                        // name.
                        bool status = UruchomProcedureSQL(chlImpXmlIdFirmy, chlImpXmlIdMag, chlImpXmlIdObiektu, chlImpXmlIdUzy, chlImpXmlZakresOd, chlImpXmlZakresDo, chlImpXmlKontekst, chlImpXmlIdNadrzednego, chlImpXmlSciezka, txtImpXmlProc.Text, chlImpXmData, xmlDataToImport);
                        if (status == false)
                        {
                            UstawStatus("Dane zostały zaimportowane");
                            MessageBox.Show("Dane zostały zaimportowane", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Close();
                        }
                    }


                    catch (Exception ex)
                    {
                        // UruchomProcedureSQL handles errors inside its own try, so this catches
                        // what happens outside it, such as a connection string the SqlConnection
                        // constructor rejects.
                        UstawStatus("Operacja importu nie udała się.", "Red");
                        MessageBox.Show("Nie udało zapisać się informacji w bazie danych!\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    // A missing file clears the status that was set to the waiting message above.
                    MessageBox.Show("Podany plik nie istnieje!", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UstawStatus("");
                }
            }
            else
            {
                MessageBox.Show("Nie podano nazwy procedury.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Any text change in the control this handler is wired to ticks rdbInny.
        /// </summary>
        private void ZmianaTekstuSepImp(object sender, EventArgs e)
        {
            rdbInny.Checked = true;
        }

        public bool UruchomProcedureSQL(CheckBox chIdFirmy, CheckBox chIdMag, CheckBox chIdObiektu, CheckBox chIdUzy, CheckBox chZakresOd, CheckBox chZakresDo, CheckBox chKontekst, CheckBox chIdNadrzednego, CheckBox chSciezka, string ProcName, CheckBox chXmlData, SqlParameter xmlData)
        {
            bool status = false;
            using (SqlConnection conn = new SqlConnection(GlobalSettings.Conn))
            {
                try
                {
                    // No CommandTimeout is set here, so the 30-second default applies; the
                    // overload below sets 0.
                    SqlCommand cmd = new SqlCommand(ProcName, conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    if (chXmlData.Checked)
                    {
                        // The caller's parameter object is added as is; the Clear after execution
                        // detaches it from this command's collection.
                        cmd.Parameters.Add(xmlData);
                    }

                    if (chIdFirmy.Checked)
                    {
                        SqlParameter sqlParam1 = new SqlParameter("@id_firmy", System.Data.SqlDbType.Int);
                        sqlParam1.Value = GlobalSettings.IdFirmy;
                        cmd.Parameters.Add(sqlParam1);
                    }


                    if (chIdMag.Checked)
                    {
                        SqlParameter sqlParam2 = new SqlParameter("@id_magazynu", System.Data.SqlDbType.Int);
                        sqlParam2.Value = GlobalSettings.IdMagazynu;
                        cmd.Parameters.Add(sqlParam2);
                    }


                    if (chIdObiektu.Checked)
                    {
                        SqlParameter sqlParam3 = new SqlParameter("@id_obiektu", System.Data.SqlDbType.Int);
                        sqlParam3.Value = GlobalSettings.IdObiektu;
                        cmd.Parameters.Add(sqlParam3);
                    }


                    if (chIdUzy.Checked)
                    {
                        SqlParameter sqlParam4 = new SqlParameter("@id_uzytkownika", System.Data.SqlDbType.Int);
                        sqlParam4.Value = GlobalSettings.IdUzytkownika;
                        cmd.Parameters.Add(sqlParam4);
                    }


                    if (chZakresOd.Checked)
                    {
                        SqlParameter sqlParam5 = new SqlParameter("@zakres_daty_od", System.Data.SqlDbType.Int);
                        sqlParam5.Value = GlobalSettings.ZakresOd;
                        cmd.Parameters.Add(sqlParam5);
                    }


                    if (chZakresDo.Checked)
                    {
                        SqlParameter sqlParam6 = new SqlParameter("@zakres_daty_do", System.Data.SqlDbType.Int);
                        sqlParam6.Value = GlobalSettings.ZakresDo;
                        cmd.Parameters.Add(sqlParam6);
                    }


                    if (chKontekst.Checked)
                    {
                        SqlParameter sqlParam7 = new SqlParameter("@kod_kontekstu", System.Data.SqlDbType.Int);
                        sqlParam7.Value = GlobalSettings.Kontekst;
                        cmd.Parameters.Add(sqlParam7);
                    }


                    if (chIdNadrzednego.Checked)
                    {
                        SqlParameter sqlParam8 = new SqlParameter("@id_nadrzednego", System.Data.SqlDbType.Int);
                        sqlParam8.Value = GlobalSettings.IdNadrzednego;
                        cmd.Parameters.Add(sqlParam8);
                    }


                    if (chSciezka.Checked)
                    {
                        SqlParameter sqlParam9 = new SqlParameter("@Sciezka", System.Data.SqlDbType.NVarChar);
                        // The path always comes from txtImpXmlSciezka, whichever checkbox the
                        // caller passes as chSciezka.
                        sqlParam9.Value = txtImpXmlSciezka.Text;
                        cmd.Parameters.Add(sqlParam9);
                    }

                    // The using block disposes the connection on every exit, including the error
                    // return below.
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    conn.Close();
                    // Reaching this return means ExecuteNonQuery did not throw, so status is still
                    // false.
                    return status;
                }

                catch (Exception ex)
                {
                    UstawStatus("Operacja importu nie udała się.", "Red");
                    MessageBox.Show("Wystąpił problem z wykonaniem procedury  " + ProcName + "\r\n\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // true marks failure for callers, which test for false.
                    status = true;
                    return status;

                }
            }
        }
        public bool UruchomProcedureSQL(CheckBox chIdFirmy, CheckBox chIdMag, CheckBox chIdObiektu, CheckBox chIdUzy, CheckBox chZakresOd, CheckBox chZakresDo, CheckBox chKontekst, CheckBox chIdNadrzednego, CheckBox chSciezka, string ProcName)
        {
            bool status = false;
            using (SqlConnection conn = new SqlConnection(GlobalSettings.Conn))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(ProcName, conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A timeout of 0 makes the command wait without limit for the procedure to
                    // finish.
                    cmd.CommandTimeout = 0;

                    if (chIdFirmy.Checked)
                    {
                        SqlParameter sqlParam1 = new SqlParameter("@id_firmy", System.Data.SqlDbType.Int);
                        sqlParam1.Value = GlobalSettings.IdFirmy;
                        cmd.Parameters.Add(sqlParam1);
                    }

                    if (chIdMag.Checked)
                    {
                        SqlParameter sqlParam2 = new SqlParameter("@id_magazynu", System.Data.SqlDbType.Int);
                        sqlParam2.Value = GlobalSettings.IdMagazynu;
                        cmd.Parameters.Add(sqlParam2);
                    }

                    if (chIdObiektu.Checked)
                    {
                        SqlParameter sqlParam3 = new SqlParameter("@id_obiektu", System.Data.SqlDbType.Int);
                        sqlParam3.Value = GlobalSettings.IdObiektu;
                        cmd.Parameters.Add(sqlParam3);
                    }

                    if (chIdUzy.Checked)
                    {
                        SqlParameter sqlParam4 = new SqlParameter("@id_uzytkownika", System.Data.SqlDbType.Int);
                        sqlParam4.Value = GlobalSettings.IdUzytkownika;
                        cmd.Parameters.Add(sqlParam4);
                    }

                    if (chZakresOd.Checked)
                    {
                        SqlParameter sqlParam5 = new SqlParameter("@zakres_daty_od", System.Data.SqlDbType.Int);
                        sqlParam5.Value = GlobalSettings.ZakresOd;
                        cmd.Parameters.Add(sqlParam5);
                    }


                    if (chZakresDo.Checked)
                    {
                        SqlParameter sqlParam6 = new SqlParameter("@zakres_daty_do", System.Data.SqlDbType.Int);
                        sqlParam6.Value = GlobalSettings.ZakresDo;
                        cmd.Parameters.Add(sqlParam6);
                    }


                    if (chKontekst.Checked)
                    {
                        SqlParameter sqlParam7 = new SqlParameter("@kod_kontekstu", System.Data.SqlDbType.Int);
                        sqlParam7.Value = GlobalSettings.Kontekst;
                        cmd.Parameters.Add(sqlParam7);
                    }


                    if (chIdNadrzednego.Checked)
                    {
                        SqlParameter sqlParam8 = new SqlParameter("@id_nadrzednego", System.Data.SqlDbType.Int);
                        sqlParam8.Value = GlobalSettings.IdNadrzednego;
                        cmd.Parameters.Add(sqlParam8);
                    }


                    if (chSciezka.Checked)
                    {
                        SqlParameter sqlParam9 = new SqlParameter("@Sciezka", System.Data.SqlDbType.NVarChar);
                        sqlParam9.Value = txtImpTxtSciezka.Text;
                        cmd.Parameters.Add(sqlParam9);
                    }

                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    conn.Close();
                    return status;
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Wystąpił problem z wykonaniem procedury " + ProcName + "\r\n\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    status = true;
                    return status;

                }


            }
        }
        /// <summary>
        /// Starts a browser process on a fixed address; the two overloads differ only in their
        /// event-argument type and do the same thing.
        /// </summary>
        private void UruchomWWW(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://vendor.example");
        }

        private void UruchomWWW(object sender, MouseEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://vendor.example");
        }

        /// <summary>
        /// Reads the table list from dir.txt in the current working directory, so
        /// PobierzListeTablic must have written it first. Lines starting with "a" are collected in
        /// order into a one-column table, and the chosen name's XML is read straight from the rates
        /// server into a DataSet. Returns two elements: [0] the DataSet's XML text and [1] the
        /// data_publikacji value from the first row of the first table. As a side effect, the
        /// second table is bound to dgvKursy.
        /// </summary>
        public string[] PobierzKursyTablica()
        {

            // If dir.txt is missing, because the download failed and no earlier copy exists, this
            // constructor throws and the exception reaches btnImpKur_Click.
            StreamReader tekstDir = new StreamReader("dir.txt");
            string getValue = "";
            DataTable linieDir = new DataTable();
            linieDir.Columns.Add("name");

            // The loop ends on the ReadLine that returns null at end of file; the inner null check
            // keeps that final null out of the table.
            while (getValue != null)                                 //podzial pliku na pojedyncze wiersze
            {
                getValue = tekstDir.ReadLine();
                if (getValue != null)
                {
                    if (getValue.StartsWith("a"))
                    {
                        DataRow wiersz = linieDir.NewRow();
                        wiersz["name"] = getValue;
                        linieDir.Rows.Add(wiersz);
                    }
                }
            }
            tekstDir.Close();


            // The last matching line is taken as the newest table; with no matching lines the
            // index is -1 and this throws to btnImpKur_Click, which reports it.
            string wierszZapisu = linieDir.Rows[linieDir.Rows.Count - 1]["name"].ToString();
            string dataPublikacji = null;


            DataSet xml = new DataSet();
            // The chosen line forms the file name; for example, a line "name" requests name.xml
            // from the server.
            xml.ReadXml("http://www.nbp.pl/kursy/xml/" + wierszZapisu + ".xml");
            // The table indexes rely on the tables ReadXml infers from the downloaded structure:
            // the header row is read from the first table and the rate rows from the second.
            dataPublikacji = xml.Tables[0].Rows[0]["data_publikacji"].ToString();
            string xmlData = xml.GetXml();
            dgvKursy.DataSource = xml.Tables[1];

            string[] result = new string[2];
            result[0] = xmlData;
            result[1] = dataPublikacji;

            return result;

        }

        /// <summary>
        /// Downloads the list into dir.txt in the working directory, overwriting any earlier copy.
        /// A failure is only shown, not thrown, so ImportujKursy goes on and PobierzKursyTablica
        /// reads whatever dir.txt already exists.
        /// </summary>
        private static void PobierzListeTablic()                // Pobranie listy tablic ze strony NBP
        {
            WebClient webClient = new WebClient();
            try
            {
                webClient.DownloadFile("http://www.nbp.pl/Kursy/xml/dir.txt", "dir.txt");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się pobrać z serwera informacji o tabelach kursów walut!\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Inserts the rate XML as one new row of MAGGEN_kursy_imp. The Xml-typed parameter makes
        /// the server parse the text, so malformed XML fails at this insert. Errors are shown and
        /// swallowed, so the caller cannot tell whether the row was written, and the procedure step
        /// in ImportujKursy runs either way.
        /// </summary>
        public void ZapiszKursyDoBazy(string xmlData)
        {
            string connectionString = GlobalSettings.Conn;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                string importXMLSQL = "INSERT INTO MAGGEN_kursy_imp(xml_data) values (@dane)";

                try
                {
                    SqlCommand cmd = new SqlCommand(importXMLSQL, conn);

                    SqlParameter xmlData2 = new SqlParameter("@dane", System.Data.SqlDbType.Xml);
                    xmlData2.Value = xmlData;
                    cmd.Parameters.Add(xmlData2);

                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    conn.Close();

                }

                catch (Exception ex)
                {
                    MessageBox.Show("Nie udało zapisać się informacji w bazie danych!\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }
        /// <summary>
        /// The order matters: the list must be downloaded before PobierzKursyTablica reads dir.txt,
        /// and the same XML text goes both into MAGGEN_kursy_imp and to the procedure. Exceptions
        /// from PobierzKursyTablica, such as a missing file, no matching line or an unreachable
        /// server, are not caught here but in btnImpKur_Click. The publication date is shown only
        /// after the procedure reports success.
        /// </summary>
        public void ImportujKursy()
        {
            PobierzListeTablic();
            string[] result = PobierzKursyTablica();
            ZapiszKursyDoBazy(result[0]);
            string dataPublikacji = result[1];

            SqlParameter xmlData = new SqlParameter("@XmlData", System.Data.SqlDbType.Xml);
            xmlData.Value = result[0];
            // The XML parameter is added only when chlImpXmData is ticked, since that checkbox is
            // passed as the gate. After a failed procedure its error status stays.
            if (UruchomProcedureSQL(chlImpWalIdFirmy, chlImpWalIdMag, chlImpWalIdObiektu, chlImpWalIdUzy, chlImpWalZakresOd, chlImpWalZakresDo, chlImpWalKontekst, chlImpWalIdNadrzednego, chlImpTxtSciezka, txtImpWalProc.Text, chlImpXmData, xmlData) == false)
            {
                // lblStatus is a separate label from the status-strip text that UstawStatus sets.
                lblStatus.Text = "Status: Zaimportowano kursy z dnia " + dataPublikacji;
                UstawStatus("Zakończono import");
            }
        }

        /// <summary>
        /// Top-level catch for the whole rate sequence, so any exception ImportujKursy lets through
        /// ends as a red status and a warning instead of an unhandled error.
        /// </summary>
        private void btnImpKur_Click(object sender, EventArgs e)
        {
            try
            {
                ImportujKursy();
            }
            catch (Exception ex)
            {
                UstawStatus("Operacja importu nie udała się.", "Red");
                MessageBox.Show("Nie udało się pobrać kursów walut!\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the rate tab's procedure name and checkbox flags the same way as the XML-import
        /// button does. Here the row is fixed by NAZWA_SCHEMATU 'ImpKur' and CNF 1, and no path
        /// columns are written. Only SqlException is caught, so any other exception leaves the
        /// handler after finally closes the connection.
        /// </summary>
        private void btnImpWalZapKonf_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
            string updateProfile = "UPDATE dbo.MAGEXT_ks_konf_ie set NAZWA_PROCEDURY=@ProcImp, ID_FIRMY=@IdFirmy, ID_MAGAZYNU=@IdMag, ID_OBIEKTU=@IdObiektu, ID_UZYTKOWNIKA=@IdUzytkownika,  ZAKRES_OD=@ZakresOd, ZAKRES_DO=@ZakresDo, KOD_KONTEKSTU=@Kontekst, ID_NADRZEDNEGO=@IdNadrzednego where NAZWA_SCHEMATU='ImpKur' and CNF=1";

            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }

                SqlCommand myCommand = new SqlCommand(updateProfile, conn);
                myCommand.CommandTimeout = 0;

                SqlParameter sqlParam1 = new SqlParameter("@ProcImp", System.Data.SqlDbType.VarChar, 100);
                sqlParam1.Value = txtImpWalProc.Text;
                myCommand.Parameters.Add(sqlParam1);


                SqlParameter sqlParam2 = new SqlParameter("@IdFirmy", System.Data.SqlDbType.TinyInt);
                if (chlImpWalIdFirmy.Checked == true)
                {
                    sqlParam2.Value = 1;
                }
                else
                {
                    sqlParam2.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam2);


                SqlParameter sqlParam3 = new SqlParameter("@IdMag", System.Data.SqlDbType.TinyInt);
                if (chlImpWalIdMag.Checked == true)
                {
                    sqlParam3.Value = 1;
                }
                else
                {
                    sqlParam3.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam3);


                SqlParameter sqlParam4 = new SqlParameter("@IdObiektu", System.Data.SqlDbType.TinyInt);
                if (chlImpWalIdObiektu.Checked == true)
                {
                    sqlParam4.Value = 1;
                }
                else
                {
                    sqlParam4.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam4);


                SqlParameter sqlParam5 = new SqlParameter("@IdUzytkownika", System.Data.SqlDbType.TinyInt);
                if (chlImpWalIdUzy.Checked == true)
                {
                    sqlParam5.Value = 1;
                }
                else
                {
                    sqlParam5.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam5);


                SqlParameter sqlParam6 = new SqlParameter("@ZakresOd", System.Data.SqlDbType.TinyInt);
                if (chlImpWalZakresOd.Checked == true)
                {
                    sqlParam6.Value = 1;
                }
                else
                {
                    sqlParam6.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam6);


                SqlParameter sqlParam7 = new SqlParameter("@ZakresDo", System.Data.SqlDbType.TinyInt);
                if (chlImpWalZakresDo.Checked == true)
                {
                    sqlParam7.Value = 1;
                }
                else
                {
                    sqlParam7.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam7);


                SqlParameter sqlParam8 = new SqlParameter("@Kontekst", System.Data.SqlDbType.TinyInt);
                if (chlImpWalKontekst.Checked == true)
                {
                    sqlParam8.Value = 1;
                }
                else
                {
                    sqlParam8.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam8);


                SqlParameter sqlParam9 = new SqlParameter("@IdNadrzednego", System.Data.SqlDbType.TinyInt);
                if (chlImpWalIdNadrzednego.Checked == true)
                {
                    sqlParam9.Value = 1;
                }
                else
                {
                    sqlParam9.Value = 0;
                }
                myCommand.Parameters.Add(sqlParam9);

                myCommand.ExecuteNonQuery();
                MessageBox.Show("Zapisano nową konfigurację.", "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            catch (SqlException ex)
            {
                MessageBox.Show("Nie udało się zapisać nowej konfiguracji!\r\n" + ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Ticking forces chlImpTxtIdUzy on and locks it; unticking turns it off and unlocks it, so
        /// any state it had before ticking is not restored.
        /// </summary>
        private void ckbxDodIDUsrToNagTab_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxDodIDUsrToNagTab.Checked == true)
            {
                chlImpTxtIdUzy.Checked = true;
                chlImpTxtIdUzy.Enabled = false;
            }
            else
            {
                chlImpTxtIdUzy.Checked = false;
                chlImpTxtIdUzy.Enabled = true;
            }
        }
        /// <summary>
        /// Clears the status on a tab switch so a message from one tab does not stay visible on
        /// another.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawStatus("");
        }

        /// <summary>
        /// Color.FromName resolves known color names such as "Red"; an unknown name gives a color
        /// whose ARGB parts are all zero. Refresh repaints the strip at once, so the text appears
        /// before the long synchronous work that follows on the UI thread.
        /// </summary>
        public void UstawStatus(string _StatusText, string _Color)
        {
            tlsLblStatusVal.ForeColor = System.Drawing.Color.FromName(_Color);
            tlsLblStatusVal.Text = _StatusText;
            statusStrip1.Refresh();
        }

        

        /// <summary>
        /// Same as the overload above but with fixed black text; passing "" clears the label.
        /// </summary>
        public void UstawStatus(string _StatusText)
        {
            tlsLblStatusVal.ForeColor = Color.Black;
            tlsLblStatusVal.Text = _StatusText;
            statusStrip1.Refresh();
        }
		/// <summary>
		/// Fills cmbExTxtSchemat with the NAZWA_UZYTKOWNIKA values of configuration rows for scheme
		/// name _queryCondition and the current Kontekst. Rows with the highest domyslny value come
		/// first and become the combo's initial selection. The adapter opens and closes the
		/// connection itself during Fill. A null condition is sent as "", so only rows with an
		/// empty scheme name match. Any error is shown with its bare message.
		/// </summary>
		private void ZaladujSchematyExTxt(string _queryCondition)
		{
			try
			{
				string queryString =
					"SELECT NAZWA_UZYTKOWNIKA FROM MAGEXT_ks_konf_ie " +
					"WHERE nazwa_schematu=@NazwaSchematu and Kontekst="+ GlobalSettings.Kontekst.ToString()+" ORDER BY domyslny desc";

				DataSet dataset = new DataSet();
				SqlConnection conn = new SqlConnection(GlobalSettings.Conn);

				SqlDataAdapter adapter = new SqlDataAdapter(queryString, conn);
				adapter.SelectCommand.Parameters.AddWithValue("@NazwaSchematu", _queryCondition ?? "");
				adapter.Fill(dataset, "ExTxt");

				cmbExTxtSchemat.DataSource = dataset.Tables["ExTxt"];
				cmbExTxtSchemat.DisplayMember = "NAZWA_UZYTKOWNIKA";
				cmbExTxtSchemat.ValueMember = "NAZWA_UZYTKOWNIKA";

			}

			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs the same query as ZaladujSchematyExTxt for the text-import combo, but returns the
		/// number of rows Fill loaded. With zero rows the combo is not rebound and keeps its
		/// previous list. On an error the message is shown and cnt is returned as it stood, which
		/// is 0 if Fill itself failed.
		/// </summary>
		private int ZaladujSchematyImpTxt(string _queryCondition)
		{
			int cnt = 0;
            try
            {
                string queryString =
                    "SELECT NAZWA_UZYTKOWNIKA FROM MAGEXT_ks_konf_ie " +
                    "WHERE nazwa_schematu=@NazwaSchematu and Kontekst=" + GlobalSettings.Kontekst.ToString() + " ORDER BY domyslny desc";

                DataSet dataset = new DataSet();
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);

                SqlDataAdapter adapter = new SqlDataAdapter(queryString, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@NazwaSchematu", _queryCondition ?? "");
                cnt = adapter.Fill(dataset, "ImpTxt");
                if (cnt > 0)
                {
                    cmbImpTxtSchemat.DataSource = dataset.Tables["ImpTxt"];
                    cmbImpTxtSchemat.DisplayMember = "NAZWA_UZYTKOWNIKA";
                    cmbImpTxtSchemat.ValueMember = "NAZWA_UZYTKOWNIKA";
                }

                return cnt;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return cnt;
            }
        }

    }


}
