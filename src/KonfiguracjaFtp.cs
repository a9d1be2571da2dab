/*
 * Edits and uses the FTP server address, user name and password kept as rows of
 * MAGEXT_ks_konf_ie_server whose kod starts with FTP_. The constructor builds the controls and
 * then fills the three text boxes from those rows. The Save button sends the boxes to the stored
 * procedure magext_ks_zapisz_konfiguracje_ftp and closes the form only on success. The static
 * WyslijNaFtp needs no form instance: it rereads the same rows and uploads a local file, leaving
 * out a leading UTF-8 preamble. Every database call uses the connection string in
 * GlobalSettings.Conn, which must be set before this form is created or an upload is started.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.IO;
using System.Data;
using System.Net;
using System.Net.Security;
using System.Text;

using System.Data.SqlClient;
using System.Data.Sql;

namespace EksportImport
{ 
   /// <summary>
   /// Konfiguracja parametrów FTP
   /// </summary>
   public class KonfiguracjaFtp : Form
   {       
       #region Contener
        private Label lbFtpSrv;
        private GroupBox gbFtp;
        private TextBox txtHasloFtp;
        private TextBox txtUzytkownikFtp;
        private TextBox txtSerwerFtp;
        private Label lbHasloFtp;
        private Label lbUzytkownikFtp;
        private Button btnAnulujFtp;
        private Button btnZapiszFtp;
       
        #endregion
        
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent adds nothing to it, so it stays
        /// null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        public KonfiguracjaFtp()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the text boxes that call
            // creates; on a read error the boxes stay empty and the form still opens.
            OdczytajKonfiguracjeFTPfrm();

        }
        
        private void btnAnulujFtp_Click(object sender, EventArgs e)
        {
            // Nothing is written; the button is also the form's CancelButton, so pressing Escape
            // ends up here as well.
            Close();
        }
        
        private void btnZapiszFtp_Click(object sender, EventArgs e)
        {
            // Closes only after a successful save, so the entered settings can be corrected.
            if (ZapiszKonfiguracjeFTP())
            {
                Close();
            }
        }

        /// <summary>
        ///Zapis konfiguracji FTP 
        /// </summary>
        private bool ZapiszKonfiguracjeFTP()
        {
            // The using block disposes the connection on every path, including the validation
            // failure and a caught exception.
            using(SqlConnection cn = new SqlConnection(GlobalSettings.Conn))
            { 
                try
                  {                       
                        SqlCommand cmd = new SqlCommand("magext_ks_zapisz_konfiguracje_ftp", cn);
                        cmd.CommandType = CommandType.StoredProcedure; 
                        SqlParameter param = new SqlParameter("@serwer", SqlDbType.VarChar);
                        param.Value = txtSerwerFtp.Text;
                        cmd.Parameters.Add(param);                    
                        SqlParameter param2 = new SqlParameter("@uzytkownik", SqlDbType.VarChar);
                        param2.Value = txtUzytkownikFtp.Text;
                        cmd.Parameters.Add(param2);
                        SqlParameter param3 = new SqlParameter("@haslo", SqlDbType.VarChar);
                        param3.Value = txtHasloFtp.Text;
                        cmd.Parameters.Add(param3);

                        // Only the empty string is refused; a value made of spaces passes. The
                        // parameters are already built, but the connection is opened only when all
                        // three boxes are filled.
                        if ((txtSerwerFtp.Text != "" && txtUzytkownikFtp.Text != "" && txtHasloFtp.Text != ""))
                        {
                            if (cn.State != ConnectionState.Open)
                            {
                                cn.Open();
                            }
                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            cn.Close();
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Nie podano wszystkich danych, proszę podać dane do serwera FTP.", "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }       
            }
            // Reached after the warning for missing data or after a caught error, so the caller
            // keeps the form open for correction.
            return false;
        }

        /// <summary>
        /// Odczyt konfiguracji ftp
        /// </summary>
        private void OdczytajKonfiguracjeFTPfrm()
        {
            try
            {
                // In LIKE the underscore matches any single character, so other rows can come
                // back. The switch below keeps only the three exact codes and ignores the rest; if
                // a code appears twice, the last row read wins.
                string query = "select kod, wartosc, tresc from MAGEXT_ks_konf_ie_server where kod like 'FTP_%'";
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand(query, conn);

                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }


                SqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {

                    switch (rd["kod"].ToString())
                    {
                        case "FTP_Serwer":
                            {
                                txtSerwerFtp.Text = rd["wartosc"].ToString();
                            } break;
                        case "FTP_Uzytkownik":
                            {
                                txtUzytkownikFtp.Text = rd["wartosc"].ToString();
                            } break;
                        case "FTP_Haslo":
                            {
                                txtHasloFtp.Text = rd["wartosc"].ToString();
                            } break;

                    }

                }
                conn.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }


        /// <summary>
        /// Procedura wysyłania na FTP
        /// </summary>
        /// <param name="_plik">Plik do wysłania</param>
        public static void WyslijNaFtp(string _plik)
        {
            try
            {                
                // These stay empty when a row is missing, and the request is then built from
                // whatever was found.
                String server ="";
	            String user = "";
		        String pass = "";

                string query = "select kod, wartosc, tresc from MAGEXT_ks_konf_ie_server where kod like 'FTP_%'";
                SqlConnection conn = new SqlConnection(GlobalSettings.Conn);
                SqlCommand cmd = new SqlCommand(query, conn);

                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                SqlDataReader rd = cmd.ExecuteReader();
                
                while (rd.Read())
                {

                    switch (rd["kod"].ToString())
                    {
                        case "FTP_Serwer":
                            {
                                server = rd["wartosc"].ToString();
                            } break;
                        case "FTP_Uzytkownik":
                            {
                                user = rd["wartosc"].ToString();
                            } break;
                        case "FTP_Haslo":
                            {
                                pass = rd["wartosc"].ToString();
                            } break;

                    }

                }
                conn.Close();
		        
		        FtpWebRequest request;

                // This inner block catches only WebException; errors from reading _plik fall
                // through to the outer catch, which shows the same kind of message.
                try
                {
                    if (!server.ToLower().StartsWith("ftp://"))
                        server = "ftp://" + server;

                    request = (FtpWebRequest)WebRequest.Create(server + "/" + Path.GetFileName(_plik));
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(user, pass);
                    // Sets passive mode and the text (ASCII) transfer type, and closes the control
                    // connection after this single request.
                    request.UsePassive = true;
                    request.UseBinary = false;
                    request.KeepAlive = false;

                    //load the file as its own bytes
                    byte[] fileContents = File.ReadAllBytes(_plik);

                    byte[] bom = new UTF8Encoding(true).GetPreamble();
                    // start is the preamble length when the file begins with those bytes,
                    // otherwise 0. The length test comes first, so a file shorter than the
                    // preamble never reaches the indexed reads. Example: a 10-byte file starting
                    // with the preamble gives start 3 and 7 bytes sent.
                    int start = fileContents.Length >= bom.Length && fileContents[0] == bom[0] && fileContents[1] == bom[1] && fileContents[2] == bom[2] ? bom.Length : 0; // bez BOM UTF-8

                    // ContentLength must be set before GetRequestStream and must equal the number
                    // of bytes written below.
                    request.ContentLength = fileContents.Length - start;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(fileContents, start, fileContents.Length - start);
                    }

                    // The upload completes here; the server's status line is shown, and the
                    // response is closed afterwards.
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();            
                    MessageBox.Show("Wysyłanie pliku zakończono, status " + response.StatusDescription.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    response.Close();
                }
                catch (WebException ex)
                {
                    MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
		        
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd: " + ex.ToString(), "Import Export - Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        

        #region Win Experience 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the window size by setting equal minimum and maximum sizes and turns off maximize
        /// and minimize; the password box masks its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbFtpSrv = new System.Windows.Forms.Label();
            this.gbFtp = new System.Windows.Forms.GroupBox();
            this.txtHasloFtp = new System.Windows.Forms.TextBox();
            this.txtUzytkownikFtp = new System.Windows.Forms.TextBox();
            this.txtSerwerFtp = new System.Windows.Forms.TextBox();
            this.lbHasloFtp = new System.Windows.Forms.Label();
            this.lbUzytkownikFtp = new System.Windows.Forms.Label();
            this.btnAnulujFtp = new System.Windows.Forms.Button();
            this.btnZapiszFtp = new System.Windows.Forms.Button();
            this.gbFtp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFtpSrv
            // 
            this.lbFtpSrv.AutoSize = true;
            this.lbFtpSrv.Location = new System.Drawing.Point(39, 28);
            this.lbFtpSrv.Name = "lbFtpSrv";
            this.lbFtpSrv.Size = new System.Drawing.Size(43, 13);
            this.lbFtpSrv.TabIndex = 0;
            this.lbFtpSrv.Text = "Serwer:";
            // 
            // gbFtp
            // 
            this.gbFtp.Controls.Add(this.txtHasloFtp);
            this.gbFtp.Controls.Add(this.txtUzytkownikFtp);
            this.gbFtp.Controls.Add(this.txtSerwerFtp);
            this.gbFtp.Controls.Add(this.lbHasloFtp);
            this.gbFtp.Controls.Add(this.lbUzytkownikFtp);
            this.gbFtp.Controls.Add(this.lbFtpSrv);
            this.gbFtp.Location = new System.Drawing.Point(12, 12);
            this.gbFtp.Name = "gbFtp";
            this.gbFtp.Size = new System.Drawing.Size(469, 114);
            this.gbFtp.TabIndex = 1;
            this.gbFtp.TabStop = false;
            this.gbFtp.Text = "Parametry połączenia";
            // 
            // txtHasloFtp
            // 
            this.txtHasloFtp.Location = new System.Drawing.Point(88, 79);
            this.txtHasloFtp.MaxLength = 100;
            this.txtHasloFtp.Name = "txtHasloFtp";
            this.txtHasloFtp.Size = new System.Drawing.Size(375, 20);
            this.txtHasloFtp.TabIndex = 5;
            this.txtHasloFtp.UseSystemPasswordChar = true;
            // 
            // txtUzytkownikFtp
            // 
            this.txtUzytkownikFtp.Location = new System.Drawing.Point(88, 52);
            this.txtUzytkownikFtp.MaxLength = 100;
            this.txtUzytkownikFtp.Name = "txtUzytkownikFtp";
            this.txtUzytkownikFtp.Size = new System.Drawing.Size(375, 20);
            this.txtUzytkownikFtp.TabIndex = 4;
            // 
            // txtSerwerFtp
            // 
            this.txtSerwerFtp.Location = new System.Drawing.Point(88, 25);
            this.txtSerwerFtp.MaxLength = 100;
            this.txtSerwerFtp.Name = "txtSerwerFtp";
            this.txtSerwerFtp.Size = new System.Drawing.Size(375, 20);
            this.txtSerwerFtp.TabIndex = 3;
            // 
            // lbHasloFtp
            // 
            this.lbHasloFtp.AutoSize = true;
            this.lbHasloFtp.Location = new System.Drawing.Point(43, 82);
            this.lbHasloFtp.Name = "lbHasloFtp";
            this.lbHasloFtp.Size = new System.Drawing.Size(39, 13);
            this.lbHasloFtp.TabIndex = 2;
            this.lbHasloFtp.Text = "Hasło:";
            // 
            // lbUzytkownikFtp
            // 
            this.lbUzytkownikFtp.AutoSize = true;
            this.lbUzytkownikFtp.Location = new System.Drawing.Point(17, 55);
            this.lbUzytkownikFtp.Name = "lbUzytkownikFtp";
            this.lbUzytkownikFtp.Size = new System.Drawing.Size(65, 13);
            this.lbUzytkownikFtp.TabIndex = 1;
            this.lbUzytkownikFtp.Text = "Użytkownik:";
            // 
            // btnAnulujFtp
            // 
            this.btnAnulujFtp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnulujFtp.Location = new System.Drawing.Point(405, 132);
            this.btnAnulujFtp.Name = "btnAnulujFtp";
            this.btnAnulujFtp.Size = new System.Drawing.Size(75, 23);
            this.btnAnulujFtp.TabIndex = 2;
            this.btnAnulujFtp.Text = "Anuluj";
            this.btnAnulujFtp.UseVisualStyleBackColor = true;
            this.btnAnulujFtp.Click += new System.EventHandler(this.btnAnulujFtp_Click);
            // 
            // btnZapiszFtp
            // 
            this.btnZapiszFtp.Location = new System.Drawing.Point(323, 132);
            this.btnZapiszFtp.Name = "btnZapiszFtp";
            this.btnZapiszFtp.Size = new System.Drawing.Size(75, 23);
            this.btnZapiszFtp.TabIndex = 3;
            this.btnZapiszFtp.Text = "Zapisz";
            this.btnZapiszFtp.UseVisualStyleBackColor = true;
            this.btnZapiszFtp.Click += new System.EventHandler(this.btnZapiszFtp_Click);
            // 
            // KonfiguracjaFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnulujFtp;
            this.ClientSize = new System.Drawing.Size(493, 168);
            this.Controls.Add(this.btnZapiszFtp);
            this.Controls.Add(this.btnAnulujFtp);
            this.Controls.Add(this.gbFtp);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(509, 207);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(509, 207);
            this.Name = "KonfiguracjaFtp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja FTP";
            this.gbFtp.ResumeLayout(false);
            this.gbFtp.PerformLayout();
            this.ResumeLayout(false);

        }
	    #endregion
       
   }

}
