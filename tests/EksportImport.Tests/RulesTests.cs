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
                form.Get<TextBox>("txtSeparatorOtherChar").Text = "";
                form.Get<RadioButton>("rdbSeparatorOther").Checked = true;
                form.Get<TextBox>("exTxtSciezka").Text = export;
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Nieprawidłowy separator."));
                Assert.True(form.Get<RadioButton>("rdbSemicolon").Checked);

                form.Get<TextBox>("impTxtSeparator").Text = "ab";
                Assert.True(form.Get<RadioButton>("rdbInny").Checked);
                form.Get<TextBox>("txtImpTxtciezka").Text = import;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Nieprawidłowy separator importu danych."));
            });
            Assert.Equal("kod;nazwa;cena;opis", File.ReadAllLines(export)[0]);
            Assert.Equal("D1", erp.Rows("select kod from MAGEXT_IMP_Towary")[0][0]);
        }

        [Fact]
        public void MissingProcedureOrTableName_StopsWithTheProgramsMessage()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("exNazwaProcedury").Text = "";
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Nie podano nazwy procedury."));
                form.Get<TextBox>("txtTableName").Text = "";
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Nie podano nazwy tabeli proces importu nie został wykonany!"));
            });
        }

        [Fact]
        public void FailingProcedures_ShowTheServersError_AndNoConfirmation()
        {
            string import = erp.InDir("blad.txt");
            File.WriteAllText(import, "kod;nazwa\nE1;Nit\n");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("exNazwaProcedury").Text = "nie_ma_procedury";
                form.Get<TextBox>("exTxtSciezka").Text = erp.InDir("blad.csv");
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Could not find stored procedure 'nie_ma_procedury'."), string.Join("|", Ui.Messages));

                form.Get<TextBox>("impTxtNazwaProc").Text = "nie_ma_importu";
                form.Get<TextBox>("txtImpTxtciezka").Text = import;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Wystąpił problem z wykonaniem procedury nie_ma_importu"));
                Assert.False(Ui.Said("Wykonano procedurę SQL po imporcie danych"));
            });
        }
    }
}
