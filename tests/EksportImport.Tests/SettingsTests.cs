/*
 * Checks that each tab's settings survive a save: a test changes controls on one window, presses
 * that tab's save handler, then opens a second window and reads the same controls back.
 * SaveAndReopen carries this sequence for the five tabs. The Erp fixture supplies the windows and
 * the database. Two further tests cover failure paths. One swaps in a connection that cannot reach
 * a server, which must give the failure text and never the confirmation. The other covers the
 * e-mail and FTP dialogs, whose save must refuse a blank server or password and leave the stored
 * row as it was.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    /// <summary>
    /// xUnit builds one Erp for the whole class and hands it to every test instance, so whatever
    /// state it holds is shared by these tests, which run in no fixed order.
    /// </summary>
    public class SettingsTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public SettingsTests(Erp erp) { this.erp = erp; }

        /// <summary>Changes the tab's settings, saves them, and returns a new window's defaults.</summary>
        FrmImpExp SaveAndReopen(System.Action<FrmImpExp> change, string saveHandler, bool confirms = true)
        {
            // Assigned inside the delegate and returned only after Ui.Run has come back, so the
            // caller never sees a window opened halfway through.
            FrmImpExp reopened = null;
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                change(form);
                form.Press(saveHandler);
                // confirms lets a caller demand that the confirmation text is absent: the XML
                // export test passes false, so for that tab Ui.Said must report false while the
                // values must still read back.
                Assert.Equal(confirms, Ui.Said("Zapisano nową konfigurację."));
                // A second window is opened after the save, so the values checked by the caller
                // are not the ones still typed into the edited form.
                reopened = erp.Open();
            });
            return reopened;
        }

        [Fact]
        public void TxtExportSettings_AreReadBack()
        {
            FrmImpExp f = SaveAndReopen(form =>
            {
                form.Get<TextBox>("exNazwaProcedury").Text = "demo_eksport_2";
                form.Get<RadioButton>("rdbTab").Checked = true;
                form.Get<RadioButton>("rbWindows1250").Checked = true;
            }, "ExTxtBtnZapisz_Click");
            Assert.Equal("demo_eksport_2", f.Get<TextBox>("exNazwaProcedury").Text);
            Assert.True(f.Get<RadioButton>("rdbTab").Checked);
            Assert.True(f.Get<RadioButton>("rbWindows1250").Checked);
        }

        [Fact]
        public void TxtImportSettings_AreReadBack()
        {
            FrmImpExp f = SaveAndReopen(form =>
            {
                form.Get<TextBox>("txtTableName").Text = "Kontrahenci";
                // Unchecking the box proves that a false value is stored and restored, not only a
                // true one.
                form.Get<CheckBox>("ckbxNaglowkiKolumn").Checked = false;
                form.Get<RadioButton>("rbWin1250").Checked = true;
            }, "btnZapiszKonfImpTxt_Click");
            Assert.Equal("Kontrahenci", f.Get<TextBox>("txtTableName").Text);
            Assert.False(f.Get<CheckBox>("ckbxNaglowkiKolumn").Checked);
            Assert.True(f.Get<RadioButton>("rbWin1250").Checked);
        }

        [Fact]
        public void XmlExportSettings_AreReadBack()
        {
            FrmImpExp f = SaveAndReopen(form =>
            {
                form.Get<TextBox>("txtExXmlProc").Text = "demo_xml_2";
                form.Get<ComboBox>("cmbListaKodowania").Text = "iso-8859-2";
            }, "btnZapiszKonfExXml_Click", false);
            Assert.Equal("demo_xml_2", f.Get<TextBox>("txtExXmlProc").Text);
            Assert.Equal("iso-8859-2", f.Get<ComboBox>("cmbListaKodowania").Text);
        }

        [Fact]
        public void XmlImportSettings_AreReadBack()
        {
            FrmImpExp f = SaveAndReopen(form =>
            {
                form.Get<TextBox>("txtImpXmlProc").Text = "demo_imp_2";
                form.Get<CheckBox>("chlImpXmlIdMag").Checked = true;
            }, "btnZapiszKonfImpXml_Click");
            Assert.Equal("demo_imp_2", f.Get<TextBox>("txtImpXmlProc").Text);
            Assert.True(f.Get<CheckBox>("chlImpXmlIdMag").Checked);
        }

        [Fact]
        public void RatesSettings_AreReadBack()
        {
            FrmImpExp f = SaveAndReopen(form =>
            {
                form.Get<TextBox>("txtImpWalProc").Text = "demo_kursy_2";
                form.Get<CheckBox>("chlImpWalIdMag").Checked = true;
            }, "btnImpWalZapKonf_Click");
            Assert.Equal("demo_kursy_2", f.Get<TextBox>("txtImpWalProc").Text);
            Assert.True(f.Get<CheckBox>("chlImpWalIdMag").Checked);
        }

        [Fact]
        public void SavingWithoutTheDatabase_SaysItFailed_AndNotThatItSaved()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                // The session connection is swapped for a local port with a one-second connect
                // timeout, so both saves fail quickly instead of waiting on a server.
                Members.Session("Conn", "Data Source=127.0.0.1,1;USER ID=demo;Password=demo;Connect Timeout=1");
                try
                {
                    form.Press("btnZapiszKonfImpXml_Click");
                    form.Press("btnImpWalZapKonf_Click");
                }
                finally { Members.Session("Conn", erp.Conn); }
                // The joined messages are the assertion's text, so a failing run shows every
                // message that was raised.
                Assert.True(Ui.Said("Nie udało się zapisać nowej konfiguracji!"), string.Join("|", Ui.Messages));
                // The failure text alone is not enough; the confirmation must also be absent, or
                // one of the two saves would have reported success despite the dead connection.
                Assert.False(Ui.Said("Zapisano nową konfigurację."));
            });
        }

        [Fact]
        public void EmailDialog_ReadsAndSavesTheSmtpSettings_AndWarnsWhenTheServerIsMissing()
        {
            Ui.Run(() =>
            {
                FrmImpExp main = erp.Open();
                main.Press("btnKonfiguracjaSrvTxt_Click");
                // Single fails the test if pressing the button opened no e-mail dialog or more
                // than one.
                Form dialog = Application.OpenForms.Cast<Form>().Single(x => x is KonfiguracjaEmail);
                Assert.Equal("127.0.0.1", dialog.Get<TextBox>("txtSerwer").Text);
                dialog.Get<TextBox>("txtTemat").Text = "Nowy temat żółć";
                dialog.Press("btnZapisz_Click");
                // A fresh dialog, never shown, reads the settings again, so the subject checked
                // next must come from the save and not from the first dialog's controls.
                KonfiguracjaEmail again = new KonfiguracjaEmail();
                Assert.Equal("Nowy temat żółć", again.Get<TextBox>("txtTemat").Text);
                // The body field was not edited, so it must still hold its earlier value after the
                // save.
                Assert.Equal("Eksport danych w zalaczniku.", again.Get<TextBox>("txtTresc").Text);
                // With the server left blank the save must be refused with the missing-data
                // warning.
                again.Get<TextBox>("txtSerwer").Text = "";
                again.Press("btnZapisz_Click");
                Assert.True(Ui.Said("Nie podano wszystkich danych, proszę podać dane do serwera SMTP."));
            });
            // After the refused save, the first column of the first row for SMTP_Serwer still
            // holds the original server, so the blank value was never written.
            Assert.Equal("127.0.0.1", erp.Rows("select wartosc from MAGEXT_ks_konf_ie_server where kod = 'SMTP_Serwer'")[0][0]);
        }

        [Fact]
        public void FtpDialog_ReadsAndSavesTheFtpSettings_AndWarnsWhenThePasswordIsMissing()
        {
            Ui.Run(() =>
            {
                FrmImpExp main = erp.Open();
                // The FTP radio button is set first, because the Single below expects this
                // configuration button to open KonfiguracjaFtp.
                main.Get<RadioButton>("rdbXmlFtp").Checked = true;
                main.Press("btnKonfiguracjaSrvXml_Click");
                Form dialog = Application.OpenForms.Cast<Form>().Single(x => x is KonfiguracjaFtp);
                Assert.Equal("eksport", dialog.Get<TextBox>("txtUzytkownikFtp").Text);
                dialog.Get<TextBox>("txtSerwerFtp").Text = "ftp.example.com";
                dialog.Press("btnZapiszFtp_Click");
                KonfiguracjaFtp again = new KonfiguracjaFtp();
                Assert.Equal("ftp.example.com", again.Get<TextBox>("txtSerwerFtp").Text);
                again.Get<TextBox>("txtHasloFtp").Text = "";
                again.Press("btnZapiszFtp_Click");
                Assert.True(Ui.Said("Nie podano wszystkich danych, proszę podać dane do serwera FTP."));
                // The dialog must stay open after the refusal, leaving the user able to fill in
                // the password.
                Assert.False(again.IsDisposed);
            });
            // The stored FTP_Haslo value is unchanged, so the blank password from the refused save
            // did not reach the table.
            Assert.Equal("haslo", erp.Rows("select wartosc from MAGEXT_ks_konf_ie_server where kod = 'FTP_Haslo'")[0][0]);
        }
    }
}
