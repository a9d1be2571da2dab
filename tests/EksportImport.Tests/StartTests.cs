/*
 * Covers start-up of FrmImpExp: the licence check, the encryption that protects licence text, the
 * NIP list comparison, and how licence flags and stored schemas decide which tab pages remain. The
 * first three tests build FrmImpExp directly. The rest take the window from the shared Erp
 * fixture, with optional licence flags.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    public class StartTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public StartTests(Erp erp) { this.erp = erp; }

        [Fact]
        public void WithoutLicenceFile_ReadsTheNip_RefusesAndCloses()
        {
            Ui.Run(() =>
            {
                // Ui.Messages is emptied first, so the check below cannot pass on text left by an
                // earlier test.
                Ui.Messages.Clear();
                FrmImpExp form = new FrmImpExp();
                form.Show();
                // DoEvents pumps queued window messages, such as the Shown event that Show posts,
                // before the checks run.
                Application.DoEvents();
                Assert.Equal("1234567890", Members.Session("NIP"));
                Assert.True(Ui.Said("Lic.azx"), string.Join("|", Ui.Messages));
                // Either outcome counts as refusing to start: the form was closed and disposed, or
                // it was left hidden.
                Assert.True(form.IsDisposed || !form.Visible);
            });
        }

        [Fact]
        public void LicenceText_RoundTrips_AndForeignKeyDoesNotOpenIt()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = new FrmImpExp();
                string line = "1111111111|2222222222,1,0,1,0,1";
                // Encrypting and then decrypting with the form's own methods must give back the
                // exact line.
                Assert.Equal(line, form.Deszyfruj(form.Szyfruj(line)));
                // The same line is encrypted with another password, salt and vector; decrypting it
                // must not give the line back, and a CryptographicException is turned into null,
                // which also passes.
                string foreign = EnDe_Cryptor.Encrypt(line, "inne haslo", "inna sol", "SHA1", 15, "1234567890abcdef", 256);
                string opened;
                try { opened = form.Deszyfruj(foreign); }
                catch (CryptographicException) { opened = null; }
                Assert.NotEqual(line, opened);
            });
        }

        [Fact]
        public void NipList_MatchesAnyListedNumberExactly()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = new FrmImpExp();
                // Splitting on commas leaves the pipe-separated NIP list as the first element,
                // here 1111111111|1234567890.
                string[] licence = "1111111111|1234567890,1,1,1,1,1".Split(',');
                Assert.True(form.PorownajWieleLicencj(licence, "1234567890"));
                // 123456789 is a prefix of a listed number, so a false result shows that matching
                // is exact and not by prefix.
                Assert.False(form.PorownajWieleLicencj(licence, "123456789"));
            });
        }

        [Fact]
        public void LicenceFlags_ChooseTheTabs_AndSchemasComeFromTheContext()
        {
            Ui.Run(() =>
            {
                // With the flags 1,0,1,0,1 only the three tab pages listed below are expected to
                // remain, in that order.
                FrmImpExp form = erp.Open("1,0,1,0,1");
                TabControl tabs = form.Get<TabControl>("tabControl1");
                // A normal start must raise no message at all.
                Assert.Empty(Ui.Messages);
                Assert.Equal(new[] { "tpEksport", "tpEksportXml", "tpImpWal" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
                ComboBox exTxt = form.Get<ComboBox>("cmbExTxtSchemat");
                Assert.Equal("TowaryTxt", exTxt.SelectedValue);
                // Exactly one schema is offered for text export, and it is the one selected.
                Assert.Single(exTxt.Items);
                Assert.Equal("DokXml", form.Get<ComboBox>("cmbExXmlSchemat").SelectedValue);
                Assert.Equal("demo_eksport_towarow", form.Get<TextBox>("exNazwaProcedury").Text);
                Assert.Equal("odbiorca@example.com", form.Get<TextBox>("txtAdresDo").Text);
                Assert.Equal("demo_kursy", form.Get<TextBox>("txtImpWalProc").Text);
            });
        }

        [Fact]
        public void LicensedImportWithoutSchema_StaysHidden()
        {
            // Only the ImpTxt schema row is removed, so import stays licensed but has no schema;
            // the text import page must vanish while the XML import page stays.
            erp.Exec("DELETE FROM MAGEXT_ks_konf_ie WHERE NAZWA_SCHEMATU = 'ImpTxt'");
            Ui.Run(() =>
            {
                TabControl tabs = erp.Open().Get<TabControl>("tabControl1");
                Assert.DoesNotContain("tpImport", tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
                Assert.Contains("tpImportXml", tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            });
        }

        [Fact]
        public void CloseButton_ClosesTheWindow()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Show();
                // The file path box may be cleared.
                TextBox path = form.Get<TextBox>("ImpTxtSciezkaPliku");
                path.Text = erp.InDir("plik.txt");
                path.Text = "";
                form.Press("btnZamknijMain_Click");
                // Pressing the close handler must dispose the form, not merely hide it.
                Assert.True(form.IsDisposed);
            });
        }
    }
}
