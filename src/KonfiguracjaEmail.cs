/*
 * Loads SMTP settings into a Windows Forms dialog and writes them back to the database. The
 * settings are stored as rows of code, value and text columns in a database table. Edits are saved
 * through a stored procedure, and the two checkboxes are stored as "1" or "0". The static
 * WyslijEmail reads the same rows on its own, without the form. It then either opens a MAPI
 * message dialog or sends directly through SmtpClient, using the recipient and attachment path it
 * is given. Database and mail errors are caught and shown in message boxes instead of being thrown
 * to callers.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.Windows.Forms;

namespace EksportImport
{
    public class KonfiguracjaEmail : Form
    {
        private Button btnAnuluj;
        private Button btnZapisz;
        private Label lbSerwer;
        private Label lbUzytkownik;
        private Label lblHaslo;
        private Label lbPort;
        private TextBox txtSerwer;
        private TextBox txtPort;
        private TextBox txtUzytkownik;
        private TextBox txtHaslo;
        private CheckBox chkSSL;
        private Label lbTresc;
        private Label lbTemat;
        private TextBox txtTemat;
        private TextBox txtTresc;
        private Label lbEmailOd;
        private TextBox txtEmailOd;
        private CheckBox chkDomEmail;

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the loader writes into the controls it
        /// creates. The CheckedChanged handler is also wired there, so a stored "1" for the
        /// default-mail option disables the SMTP fields as the form opens.
        /// </summary>
        public KonfiguracjaEmail()
        {
            InitializeComponent();
            OdczytajKonfiguracjeSMTPfrm();

        }

        /// <summary>
        /// Wyślij email 
        /// </summary>
        public static void WyslijEmail(string _adresDo, string _plik)
        {
            // The outer catch shows a failure while reading the configuration, or a non-numeric
            // port, to the user.
            try
            {
                // Each setting starts empty or false. It changes only when a matching row is read
                // below, so a missing row leaves the default in place.
                string serwer = "";
                string emailOd = "";
                string uzytkownik = "";
                string haslo = "";
                string port = "";
                // Every setting keeps its default when its row is missing. An empty port then
                // fails Convert.ToInt32 and ends in the outer catch.
                bool Ssl = false;
                bool DomEmail = false;
                string temat = "";
                string tresc = "";

                // In SQL LIKE the underscore matches any single character, so the pattern selects
                // every code that begins with SMTP and has at least one more character. Codes the
                // switch does not know are read and ignored.
                string zapytanie = "select kod, wartosc, tresc from MAGEXT_ks_konf_ie_server where kod like 'SMTP_%'";
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand(zapytanie, conn);
                if (conn.State == ConnectionState.Closed) { conn.Open(); }
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Codes are compared exactly and case-sensitively in C#. If the same code
                    // appears in more than one row, the last row read wins.
                    switch (rdr["kod"].ToString())
                    {
                        case "SMTP_Serwer":
                            serwer = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_EmailOd":
                            emailOd = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Uzytkownik":
                            uzytkownik = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Haslo":
                            haslo = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Port":
                            port = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_SSL":
                            // Only the exact text "1" turns SSL on. Values such as "true", " 1" or
                            // NULL (which reads as empty text) all give false.
                            if (rdr["wartosc"].ToString() == "1")
                            {
                                Ssl = true;
                            }
                            else
                            {
                                Ssl = false;
                            }
                            break;
                        case "SMTP_DomyslnyEmail":
                            if (rdr["wartosc"].ToString() == "1")
                            {
                                DomEmail = true;
                            }
                            else
                            {
                                DomEmail = false;
                            }
                            break;
                        case "SMTP_Tresc":
                            // The body is taken from the tresc column, unlike every other setting,
                            // which comes from wartosc. The save procedure receives it as @tresc.
                            tresc = rdr["tresc"].ToString();
                            break;
                        case "SMTP_Temat":
                            temat = rdr["wartosc"].ToString();
                            break;
                    }
                }
                conn.Close();

                // When the default-mail option is on, the server, port, credentials, sender and
                // SSL values read above go unused. Only the subject, body, recipient and file are
                // used.
                if (DomEmail)
                {
                    // This inner catch reports any failure of the MAPI path itself, so those
                    // errors never reach the outer handler.
                    try
                    {
                        MapiMailMessage mail = new MapiMailMessage(temat, tresc);
                        mail.Recipients.Add(_adresDo);
                        mail.Files.Add(_plik);
                        mail.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Direct SMTP sending. Each object is built from the values read above, so
                    // every failure in this setup ends in the outer catch.
                    MailMessage mail = new MailMessage();
                    // Converting an empty or non-numeric port throws FormatException, which ends
                    // in the outer catch.
                    SmtpClient client = new SmtpClient(serwer, Convert.ToInt32(port));
                    // An empty emailOd makes MailAddress throw before sending. That error also
                    // ends in the outer catch.
                    mail.From = new MailAddress(emailOd);
                    mail.To.Add(_adresDo);
                    mail.Subject = temat;
                    mail.Body = tresc;
                    mail.Attachments.Add(new Attachment(_plik));
                    client.Port = Convert.ToInt32(port);
                    // Credentials are always attached, even when the user name and password read
                    // from the table are empty strings.
                    client.Credentials = new NetworkCredential(uzytkownik, haslo);
                    client.EnableSsl = Ssl;
                    // Only SmtpException is caught here. Any other exception type raised by Send
                    // passes to the outer catch instead.
                    try
                    {
                        client.Send(mail);
                        MessageBox.Show("Wysłano wiadomość email", "Import Export - Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (SmtpException ex)
                    {
                        MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // An Attachment built from a path opens the file. Disposing the collection
                    // releases the file after Send succeeds or fails with SmtpException.
                    mail.Attachments.Dispose();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Zapisz konfigurację do bazy; true when the settings were saved
        /// </summary>
        private bool ZapiszKonfiguracjeSMTP()
        {
            // The using block disposes the connection on every exit: after a successful save,
            // after a validation warning and after an exception.
            using (SqlConnection conn = new SqlConnection(GlobalSettings.Conn))
            {

                try
                {

                    // The procedure receives all nine values as VarChar parameters. The checkbox
                    // states go in as "1" or "0", which the two reading methods treat as checked
                    // or unchecked.
                    SqlCommand cmd = new SqlCommand("magext_ks_zapisz_konfiguracje_smtp", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlParameter paramServer = new SqlParameter("@serwer", SqlDbType.VarChar);
                    paramServer.Value = txtSerwer.Text;
                    cmd.Parameters.Add(paramServer);

                    SqlParameter paramEmailOd = new SqlParameter("@emailOd", SqlDbType.VarChar);
                    paramEmailOd.Value = txtEmailOd.Text;
                    cmd.Parameters.Add(paramEmailOd);

                    SqlParameter paramUzytkownik = new SqlParameter("@uzytkownik", SqlDbType.VarChar);
                    paramUzytkownik.Value = txtUzytkownik.Text;
                    cmd.Parameters.Add(paramUzytkownik);

                    SqlParameter paramHaslo = new SqlParameter("@haslo", SqlDbType.VarChar);
                    paramHaslo.Value = txtHaslo.Text;
                    cmd.Parameters.Add(paramHaslo);

                    SqlParameter paramPort = new SqlParameter("@port", SqlDbType.VarChar);
                    paramPort.Value = txtPort.Text;
                    cmd.Parameters.Add(paramPort);

                    SqlParameter paramSsl = new SqlParameter("@ssl", SqlDbType.VarChar);
                    // Saved as "1" or "0" so that the read-back test for exactly "1" restores the
                    // same checkbox state.
                    if (chkSSL.Checked)
                    {
                        paramSsl.Value = "1";
                    }
                    else
                    {
                        paramSsl.Value = "0";
                    }
                    cmd.Parameters.Add(paramSsl);

                    SqlParameter paramEmailDom = new SqlParameter("@domemail", SqlDbType.VarChar);
                    if (chkDomEmail.Checked)
                    {
                        paramEmailDom.Value = "1";
                    }
                    else
                    {
                        paramEmailDom.Value = "0";
                    }
                    cmd.Parameters.Add(paramEmailDom);

                    SqlParameter paramTresc = new SqlParameter("@tresc", SqlDbType.VarChar);
                    paramTresc.Value = txtTresc.Text;
                    cmd.Parameters.Add(paramTresc);

                    SqlParameter paramTemat = new SqlParameter("@temat", SqlDbType.VarChar);
                    paramTemat.Value = txtTemat.Text;
                    cmd.Parameters.Add(paramTemat);

                    // Server, port, user and password must all be non-empty unless the
                    // default-mail-client option is checked, which disables those fields. The
                    // sender e-mail, subject and body may be empty.
                    if (chkDomEmail.Checked || (txtSerwer.Text != "" && txtPort.Text != "" && txtUzytkownik.Text != "" && txtHaslo.Text != ""))
                    {
                        // The connection is opened only after validation passes. A rejected form
                        // never reaches the database, even though the parameters were already
                        // built.
                        if (conn.State != ConnectionState.Open)
                        {
                            conn.Open();
                        }
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        conn.Close();
                        // This is the only path that returns true, and btnZapisz_Click closes the
                        // form only on true.
                        return true;
                    }
                    else
                    {
                        // Validation failure only shows a warning, and btnZapisz_Click keeps the
                        // form open.
                        MessageBox.Show("Nie podano wszystkich danych, proszę podać dane do serwera SMTP.", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, from opening, executing or building parameters, is shown here
                    // and ends in the false result below.
                    MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }                
            }
            return false;
        }
        /// <summary>
        /// Odczytaj konfiguracje SMTP do pól formularza
        /// </summary>
        private void OdczytajKonfiguracjeSMTPfrm()
        {
            // Reads the same query and key names as WyslijEmail, so a key renamed in one place
            // must also change in the other. A missing row leaves its control at the designer
            // default: empty text or unchecked.
            try
            {
                string zapytanie = "select kod, wartosc, tresc from MAGEXT_ks_konf_ie_server where kod like 'SMTP_%'";
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand(zapytanie, conn);
                if (conn.State == ConnectionState.Closed) { conn.Open(); }
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    switch (rdr["kod"].ToString())
                    {
                        case "SMTP_Serwer":
                            txtSerwer.Text = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_EmailOd":
                            txtEmailOd.Text = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Uzytkownik":
                            txtUzytkownik.Text = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Haslo":
                            txtHaslo.Text = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_Port":
                            txtPort.Text = rdr["wartosc"].ToString();
                            break;
                        case "SMTP_SSL":
                            if (rdr["wartosc"].ToString() == "1")
                            {
                                chkSSL.Checked = true;
                            }
                            else
                            {
                                chkSSL.Checked = false;
                            }
                            break;
                        case "SMTP_DomyslnyEmail":
                            if (rdr["wartosc"].ToString() == "1")
                            {
                                // Setting Checked raises CheckedChanged only when the value
                                // actually changes, so this line disables the SMTP fields while
                                // loading.
                                chkDomEmail.Checked = true;
                            }
                            else
                            {
                                chkDomEmail.Checked = false;
                            }
                            break;
                        case "SMTP_Tresc":
                            // The body comes from the tresc column, matching the column
                            // WyslijEmail reads for it.
                            txtTresc.Text = rdr["tresc"].ToString();
                            break;
                        case "SMTP_Temat":
                            txtTemat.Text = rdr["wartosc"].ToString();
                            break;
                    }
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                // After an error the form still opens, showing whatever rows were copied into the
                // controls before the failure.
                MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// btnAnuluj is also the form's CancelButton and has DialogResult.Cancel, so Escape
        /// triggers it as well. Close also covers the case where the form was shown non-modally.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// btnZapisz has no DialogResult set, so a click never closes the form by itself, and only
        /// the call below can close it.
        /// </summary>
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Closes only after a successful save, so the entered settings can be corrected
            // after an error or a validation warning.
            if (ZapiszKonfiguracjeSMTP())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Wyłączenie zapisu poszczególnych danych 
        /// </summary>
        private void chkDomEmail_CheckedChanged(object sender, EventArgs e)
        {
            // The subject and body stay enabled because both sending paths use them. Disabled
            // fields keep their text, and ZapiszKonfiguracjeSMTP still saves it, along with the
            // SSL state.
            if (chkDomEmail.Checked)
            {
                txtSerwer.Enabled = false;
                txtPort.Enabled = false;
                txtUzytkownik.Enabled = false;
                txtHaslo.Enabled = false;
                txtEmailOd.Enabled = false;
                chkSSL.Enabled = false;
            }
            else
            {
                txtSerwer.Enabled = true;
                txtPort.Enabled = true;
                txtUzytkownik.Enabled = true;
                txtHaslo.Enabled = true;
                txtEmailOd.Enabled = true;
                chkSSL.Enabled = true;
            }

        }

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and base.Dispose does
            // all the disposal of this form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.lbSerwer = new System.Windows.Forms.Label();
            this.lbUzytkownik = new System.Windows.Forms.Label();
            this.lblHaslo = new System.Windows.Forms.Label();
            this.lbPort = new System.Windows.Forms.Label();
            this.txtSerwer = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtUzytkownik = new System.Windows.Forms.TextBox();
            this.txtHaslo = new System.Windows.Forms.TextBox();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.lbTresc = new System.Windows.Forms.Label();
            this.lbTemat = new System.Windows.Forms.Label();
            this.txtTemat = new System.Windows.Forms.TextBox();
            this.txtTresc = new System.Windows.Forms.TextBox();
            this.lbEmailOd = new System.Windows.Forms.Label();
            this.txtEmailOd = new System.Windows.Forms.TextBox();
            this.chkDomEmail = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(604, 163);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 0;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(511, 163);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // lbSerwer
            // 
            this.lbSerwer.AutoSize = true;
            this.lbSerwer.Location = new System.Drawing.Point(12, 12);
            this.lbSerwer.Name = "lbSerwer";
            this.lbSerwer.Size = new System.Drawing.Size(76, 13);
            this.lbSerwer.TabIndex = 2;
            this.lbSerwer.Text = "Serwer SMTP:";
            // 
            // lbUzytkownik
            // 
            this.lbUzytkownik.AutoSize = true;
            this.lbUzytkownik.Location = new System.Drawing.Point(23, 70);
            this.lbUzytkownik.Name = "lbUzytkownik";
            this.lbUzytkownik.Size = new System.Drawing.Size(65, 13);
            this.lbUzytkownik.TabIndex = 3;
            this.lbUzytkownik.Text = "Użytkownik:";
            // 
            // lblHaslo
            // 
            this.lblHaslo.AutoSize = true;
            this.lblHaslo.Location = new System.Drawing.Point(49, 104);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Size = new System.Drawing.Size(39, 13);
            this.lblHaslo.TabIndex = 4;
            this.lblHaslo.Text = "Hasło:";
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(59, 42);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(29, 13);
            this.lbPort.TabIndex = 5;
            this.lbPort.Text = "Port:";
            // 
            // txtSerwer
            // 
            this.txtSerwer.Location = new System.Drawing.Point(96, 9);
            this.txtSerwer.MaxLength = 100;
            this.txtSerwer.Name = "txtSerwer";
            this.txtSerwer.Size = new System.Drawing.Size(168, 20);
            this.txtSerwer.TabIndex = 6;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(94, 39);
            this.txtPort.MaxLength = 100;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(168, 20);
            this.txtPort.TabIndex = 7;
            // 
            // txtUzytkownik
            // 
            this.txtUzytkownik.Location = new System.Drawing.Point(94, 70);
            this.txtUzytkownik.MaxLength = 100;
            this.txtUzytkownik.Name = "txtUzytkownik";
            this.txtUzytkownik.Size = new System.Drawing.Size(168, 20);
            this.txtUzytkownik.TabIndex = 8;
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(96, 101);
            this.txtHaslo.MaxLength = 100;
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.Size = new System.Drawing.Size(168, 20);
            this.txtHaslo.TabIndex = 9;
            this.txtHaslo.UseSystemPasswordChar = true;
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(94, 163);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Size = new System.Drawing.Size(69, 17);
            this.chkSSL.TabIndex = 10;
            this.chkSSL.Text = "Użyj SSL";
            this.chkSSL.UseVisualStyleBackColor = true;
            // 
            // lbTresc
            // 
            this.lbTresc.AutoSize = true;
            this.lbTresc.Location = new System.Drawing.Point(286, 39);
            this.lbTresc.Name = "lbTresc";
            this.lbTresc.Size = new System.Drawing.Size(64, 13);
            this.lbTresc.TabIndex = 11;
            this.lbTresc.Text = "Treść email:";
            // 
            // lbTemat
            // 
            this.lbTemat.AutoSize = true;
            this.lbTemat.Location = new System.Drawing.Point(310, 12);
            this.lbTemat.Name = "lbTemat";
            this.lbTemat.Size = new System.Drawing.Size(40, 13);
            this.lbTemat.TabIndex = 12;
            this.lbTemat.Text = "Temat:";
            // 
            // txtTemat
            // 
            this.txtTemat.Location = new System.Drawing.Point(352, 9);
            this.txtTemat.MaxLength = 100;
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.Size = new System.Drawing.Size(327, 20);
            this.txtTemat.TabIndex = 13;
            // 
            // txtTresc
            // 
            this.txtTresc.Location = new System.Drawing.Point(352, 39);
            this.txtTresc.MaxLength = 500;
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.Size = new System.Drawing.Size(327, 109);
            this.txtTresc.TabIndex = 14;
            // 
            // lbEmailOd
            // 
            this.lbEmailOd.AutoSize = true;
            this.lbEmailOd.Location = new System.Drawing.Point(50, 135);
            this.lbEmailOd.Name = "lbEmailOd";
            this.lbEmailOd.Size = new System.Drawing.Size(38, 13);
            this.lbEmailOd.TabIndex = 15;
            this.lbEmailOd.Text = "E-mail:";
            // 
            // txtEmailOd
            // 
            this.txtEmailOd.Location = new System.Drawing.Point(96, 134);
            this.txtEmailOd.MaxLength = 100;
            this.txtEmailOd.Name = "txtEmailOd";
            this.txtEmailOd.Size = new System.Drawing.Size(168, 20);
            this.txtEmailOd.TabIndex = 16;
            // 
            // chkDomEmail
            // 
            this.chkDomEmail.AutoSize = true;
            this.chkDomEmail.Location = new System.Drawing.Point(180, 163);
            this.chkDomEmail.Name = "chkDomEmail";
            this.chkDomEmail.Size = new System.Drawing.Size(166, 17);
            this.chkDomEmail.TabIndex = 17;
            this.chkDomEmail.Text = "Domyślna skrzynka pocztowa";
            this.chkDomEmail.UseVisualStyleBackColor = true;
            this.chkDomEmail.CheckedChanged += new System.EventHandler(this.chkDomEmail_CheckedChanged);
            // 
            // KonfiguracjaEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(691, 198);
            this.Controls.Add(this.chkDomEmail);
            this.Controls.Add(this.txtEmailOd);
            this.Controls.Add(this.lbEmailOd);
            this.Controls.Add(this.txtTresc);
            this.Controls.Add(this.txtTemat);
            this.Controls.Add(this.lbTemat);
            this.Controls.Add(this.lbTresc);
            this.Controls.Add(this.chkSSL);
            this.Controls.Add(this.txtHaslo);
            this.Controls.Add(this.txtUzytkownik);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtSerwer);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.lblHaslo);
            this.Controls.Add(this.lbUzytkownik);
            this.Controls.Add(this.lbSerwer);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.btnAnuluj);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(707, 237);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(707, 237);
            this.Name = "KonfiguracjaEmail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja e-mail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
