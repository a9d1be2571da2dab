/*
 * Exports a CSV and sends it by SMTP, by the default mail client or by FTP, then checks what each
 * receiver got. The SMTP and FTP servers are python3 processes started through Erp.Server on fresh
 * ports. Rows of MAGEXT_ks_konf_ie_server choose the port, the server and the send path. The class
 * shares one database, so each test sets the rows it depends on.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    public class SendTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public SendTests(Erp erp) { this.erp = erp; }

        /// <summary>
        /// Each call opens a new form, which clears Ui.Messages, then presses Export the given
        /// number of times on that one form. With email false, the FTP option is chosen.
        /// </summary>
        void ExportAndSend(string file, bool email, int times = 1, bool windows1250 = false)
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                if (windows1250) form.Get<RadioButton>("rbWindows1250").Checked = true;
                form.Get<CheckBox>("chkTXTWyslijEmail").Checked = true;
                form.Get<RadioButton>(email ? "rdbTxtEmail" : "rdbTxtFtp").Checked = true;
                form.Get<TextBox>("txtAdresDo").Text = "odbiorca@example.com";
                form.Get<TextBox>("exTxtSciezka").Text = file;
                for (int i = 0; i < times; i++) form.Press("Eksport_Click");
            });
        }

        [Fact]
        public void ExportSentBySmtp_ArrivesWithSubjectBodyAndFile()
        {
            int port = Erp.FreePort();
            StringBuilder received = new StringBuilder();
            // received collects the server's output, and the checks below look for the messages
            // there.
            erp.Server("-m aiosmtpd -n -l 127.0.0.1:" + port, port, received);
            erp.Exec("UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '" + port + "' WHERE kod = 'SMTP_Port'");
            // '0' takes the SMTP path; the default-mail-client test sets '1'.
            erp.Exec("UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '0' WHERE kod = 'SMTP_DomyslnyEmail'");
            string file = erp.InDir("smtp.csv");
            ExportAndSend(file, true);
            ExportAndSend(file, true);
            // Only the second export's boxes are in Ui.Messages, because each ExportAndSend opens
            // a new form.
            Assert.True(Ui.Said("Wysłano wiadomość email"), string.Join("|", Ui.Messages));
            string mail = received.ToString();
            Assert.Contains("Subject: Eksport danych", mail);
            Assert.Contains("odbiorca@example.com", mail);
            Assert.Contains("Eksport danych w zalaczniku.", mail);
            Assert.Contains("name=smtp.csv", mail);
            // Sent twice: the first message must not keep the file from the next export.
            string[] parts = mail.Replace("\r", "").Replace("\n", "").Split(new[] { Convert.ToBase64String(File.ReadAllBytes(file)) }, StringSplitOptions.None);
            Assert.Equal(3, parts.Length);

            // With an empty port the send fails, and the program reports an error.
            erp.Exec("UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '' WHERE kod = 'SMTP_Port'");
            ExportAndSend(file, true);
            Assert.True(Ui.Said("Wystąpił błąd"), string.Join("|", Ui.Messages));
        }

        [Fact]
        public void ExportSentByDefaultMailClient_HandsOverSubjectBodyRecipientAndFile()
        {
            string log = Path.Combine(Erp.StubsOut, "mapi.txt");
            File.Delete(log);
            erp.Exec("UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '1' WHERE kod = 'SMTP_DomyslnyEmail'");
            string file = erp.InDir("mapi.csv");
            ExportAndSend(file, true);
            // Waits for the attachment line, which is checked with the file's full path and its
            // size in bytes.
            string handed = Erp.WaitForText(log, "attachment");
            Assert.Contains("subject: Eksport danych", handed);
            Assert.Contains("body: Eksport danych w zalaczniku.", handed);
            Assert.Contains("to: odbiorca@example.com", handed);
            Assert.Contains("attachment: " + file + " (" + new FileInfo(file).Length + " bytes)", handed);
        }

        [Fact]
        public void ExportSentByFtp_ArrivesInTheServersFolder()
        {
            int port = Erp.FreePort();
            string folder = erp.InDir("ftp");
            Directory.CreateDirectory(folder);
            // The server serves folder with write access for the given user.
            erp.Server("-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + folder + " -u eksport -P haslo", port, null);
            // FTP_Serwer holds host and port together.
            erp.Exec("UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '127.0.0.1:" + port + "' WHERE kod = 'FTP_Serwer'");
            string file = erp.InDir("ftp.csv");
            // Sent three times in a row: each upload gives its connection back.
            ExportAndSend(file, false, 3);
            Assert.True(Ui.Said("Wysyłanie pliku zakończono"), string.Join("|", Ui.Messages));
            // Six boxes for three uploads on one form, so an extra or missing box from any upload
            // changes the count.
            Assert.Equal(6, Ui.Messages.Count);
            Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(Path.Combine(folder, "ftp.csv")));
            // A windows-1250 export ("Śruba M6") reaches the server as its own bytes.
            ExportAndSend(file, false, 1, true);
            // Bytes are compared rather than lines, so any recoding in transfer would show.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(folder, "ftp.csv")));
        }
    }
}
