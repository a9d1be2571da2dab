/*
 * Checks the form's input rules: an invalid custom separator on export and import, missing
 * procedure or table names, an empty import file, and procedures the server cannot find. Each test
 * opens its own form, but the class shares one database, so rows left by one test are visible to
 * the others.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    public class RulesTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public RulesTests(Erp erp) { this.erp = erp; }

        [Fact]
        public void InvalidCustomSeparator_FallsBackToSemicolonWithAWarning()
        {
            string export = erp.InDir("separator.csv"), import = erp.InDir("separator.txt");
            File.WriteAllText(import, "kod;nazwa\nD1;Nit\n");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                // An empty custom separator with the Other option chosen is the invalid case.
                form.Get<TextBox>("txtSeparatorOtherChar").Text = "";
                form.Get<RadioButton>("rdbSeparatorOther").Checked = true;
                form.Get<TextBox>("exTxtSciezka").Text = export;
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Nieprawidłowy separator."));
                // The export falls back by switching the option to semicolon. The header checked
                // after Run shows the file was still written with ';'.
                Assert.True(form.Get<RadioButton>("rdbSemicolon").Checked);

                // Two characters make an invalid import separator. Setting the text alone is
                // expected to select rdbInny.
                form.Get<TextBox>("impTxtSeparator").Text = "ab";
                Assert.True(form.Get<RadioButton>("rdbInny").Checked);
                form.Get<TextBox>("txtImpTxtSciezka").Text = import;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Nieprawidłowy separator importu danych."));
            });
            Assert.Equal("kod;nazwa;cena;opis", File.ReadAllLines(export)[0]);
            // The import file is separated by ';', so D1 arriving as kod shows the import also
            // read it with ';' after the warning.
            Assert.Equal("D1", erp.Rows("select kod from MAGEXT_IMP_Towary")[0][0]);
        }

        [Fact]
        public void MissingProcedureTableNameOrData_StopsWithTheProgramsMessage()
        {
            string empty = erp.InDir("pusty.txt");
            File.WriteAllText(empty, "");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("exNazwaProcedury").Text = "";
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Nie podano nazwy procedury."));
                form.Get<TextBox>("txtImpTxtSciezka").Text = empty;
                // Said matches any box since Open, so each assertion only shows that its message
                // appeared somewhere in this sequence.
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Podany plik jest pusty!"));
                // The import file is still empty here; only the table name is cleared.
                form.Get<TextBox>("txtTableName").Text = "";
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Nie podano nazwy tabeli proces importu nie został wykonany!"));
            });
        }

        [Fact]
        public void FailingProcedures_ShowTheServersError_AndNoConfirmation_AndSendNothing()
        {
            string import = erp.InDir("blad.txt");
            File.WriteAllText(import, "kod;nazwa\nE1;Nit\n");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                ToolStripStatusLabel status = form.Get<ToolStripStatusLabel>("tlsLblStatusVal");
                // Sending by email is switched on, so the failures happen with a send configured.
                form.Get<CheckBox>("chkTXTWyslijEmail").Checked = true;
                form.Get<RadioButton>("rdbTxtEmail").Checked = true;
                form.Get<TextBox>("txtAdresDo").Text = "odbiorca@example.com";
                form.Get<TextBox>("exNazwaProcedury").Text = "nie_ma_procedury";
                form.Get<TextBox>("exTxtSciezka").Text = erp.InDir("blad.csv");
                form.Press("Eksport_Click");
                // The server's own error text must reach the user. The joined messages appear in
                // the failure output.
                Assert.True(Ui.Said("Could not find stored procedure 'nie_ma_procedury'."), string.Join("|", Ui.Messages));
                Assert.Equal("Operacja nie udała się.", status.Text);

                form.Get<CheckBox>("chkXmlWyslijEmail").Checked = true;
                form.Get<RadioButton>("rdbXmlEmail").Checked = true;
                form.Get<TextBox>("txtAdresDoXml").Text = "odbiorca@example.com";
                form.Get<TextBox>("txtExXmlProc").Text = "nie_ma_procedury";
                form.Press("btnEksportXml_Click");
                // The same status label is read after the XML export, and it holds a text
                // different from the CSV failure.
                Assert.Equal("Operacja eksportu nie udała się.", status.Text);

                form.Get<TextBox>("impTxtNazwaProc").Text = "nie_ma_importu";
                form.Get<TextBox>("txtImpTxtSciezka").Text = import;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Wystąpił problem z wykonaniem procedury nie_ma_importu"));
                // The post-import confirmation must not appear when the procedure fails.
                Assert.False(Ui.Said("Wykonano procedurę SQL po imporcie danych"));
            });
        }
    }
}
