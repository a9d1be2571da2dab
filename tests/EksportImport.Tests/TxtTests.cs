/*
 * Drives the text export and import of FrmImpExp and checks the results. Export writes procedure
 * rows to files whose header, separator and encoding follow the tab's controls. Import loads a
 * delimited file into MAGEXT_IMP_Towary and then, when a procedure is named, runs it. Each test
 * prepares files under erp.InDir and presses handlers inside Ui.Run. Afterwards it inspects the
 * files and tables through erp.Rows.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    public class TxtTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public TxtTests(Erp erp) { this.erp = erp; }

        [Fact]
        public void Export_WritesTheProcedureRows_WithHeaderSeparatorAndEncoding()
        {
            string utf8 = erp.InDir("towary.csv"), cp1250 = erp.InDir("towary1250.txt");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("exTxtSciezka").Text = utf8;
                // The first export uses the window as opened; the checks at the end expect UTF-8,
                // a header row and semicolons from it.
                form.Press("Eksport_Click");
                Assert.True(Ui.Said("Wyeksportowano dane do pliku."), string.Join("|", Ui.Messages));

                // The second export switches to code page 1250, tabs and no header, so the first
                // line of that file must already be a data row.
                form.Get<RadioButton>("rbWindows1250").Checked = true;
                form.Get<RadioButton>("rdbTab").Checked = true;
                form.Get<CheckBox>("chkFirstRowColumnNames").Checked = false;
                form.Get<TextBox>("exTxtSciezka").Text = cp1250;
                form.Press("Eksport_Click");

                // The procedure runs once per export.
                erp.Exec("CREATE TABLE eksport_log (n int)");
                // The procedure logs one row per call and returns only kod. Only the third export
                // names it, so the single eksport_log row checked after Ui.Run shows one call and
                // not two.
                erp.Exec("CREATE PROCEDURE demo_eksport_log @id_firmy int = NULL, @id_magazynu int = NULL AS INSERT INTO eksport_log VALUES (1); SELECT kod FROM towar;");
                form.Get<TextBox>("exNazwaProcedury").Text = "demo_eksport_log";
                form.Get<TextBox>("exTxtSciezka").Text = erp.InDir("log.csv");
                form.Press("Eksport_Click");
            });
            Assert.Single(erp.Rows("select n from eksport_log"));
            string[] lines = File.ReadAllLines(utf8, Encoding.UTF8);
            Assert.Equal("kod;nazwa;cena;opis", lines[0]);
            Assert.Equal(new[] { "T001", "T002", "T003" }, lines.Skip(1).Select(l => l.Split(';')[0]));
            // 0.05f is concatenated so the expected text uses the same float-to-string conversion,
            // and culture, as the export.
            Assert.Equal("T001;Śruba M6;" + 0.05f + ";ocynk", lines[1]);
            Assert.StartsWith("T002;Łańcuch;", lines[2]);
            // T002 ends with the separator, so its last column is written as an empty field and
            // not dropped.
            Assert.EndsWith(";", lines[2]);
            Assert.StartsWith("T001\tŚruba M6\t", File.ReadAllLines(cp1250, Encoding.GetEncoding(1250))[0]);
        }

        [Fact]
        public void Import_WithHeader_StripsQualifier_SkipsOddLines_ThenRunsTheProcedure()
        {
            string file = erp.InDir("import_naglowek.txt");
            // The file has a header, two quoted rows and the two-field line zla;linia between
            // them. UTF8Encoding(false) writes no byte order mark.
            File.WriteAllText(file, "\"kod\";\"nazwa\";\"cena\"\n\"A1\";\"Śruba\";\"1,5\"\nzla;linia\n\"A2\";\"Nakrętka\";\"2\"\n", new UTF8Encoding(false));
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("txtImpTxtSciezka").Text = file;
                form.Press("btnSave_Direct_Click");
                // The count of 2 shows the odd line was skipped and not stored.
                Assert.True(Ui.Said("Zaimportowano 2 wierszy do tabeli MAGEXT_IMP_Towary."), string.Join("|", Ui.Messages));
                Assert.True(Ui.Said("Wykonano procedurę SQL po imporcie danych"));

                // The import lets the file go: the user adds a line and imports it again.
                File.AppendAllText(file, "\"A3\";\"Nit\";\"3\"\n");
                // The file now holds three good rows.
                form.Press("btnSave_Direct_Click");
            });
            // After the second import the table holds A1 to A3 once each, not five rows, so each
            // import replaces the table's rows. The quotes are stripped, and 1,5 is kept as text.
            Assert.Equal(new[] { "A1|Śruba|1,5", "A2|Nakrętka|2", "A3|Nit|3" }, erp.Rows("select kod, nazwa, cena from MAGEXT_IMP_Towary").Select(r => string.Join("|", r)));
            Assert.Equal(3, erp.Rows("select * from towar_imp").Count);
        }

        [Fact]
        public void Import_WithoutHeader_LoadsEveryLineIntoNumberedColumns()
        {
            string file = erp.InDir("import_bez.txt");
            File.WriteAllText(file, "B1;Młotek;30\nB2;Łańcuch;12\n", new UTF8Encoding(false));
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                // With no header row and an empty text qualifier, every line is data and no quotes
                // are expected.
                form.Get<CheckBox>("ckbxNaglowkiKolumn").Checked = false;
                form.Get<TextBox>("txtImpTxtSepTxt").Text = "";
                form.Get<TextBox>("txtImpTxtSciezka").Text = file;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Wykonano procedurę SQL po imporcie danych"), string.Join("|", Ui.Messages));
                // An empty qualifier must be accepted silently, without the missing-separator
                // warning.
                Assert.False(Ui.Said("Brak separatora tekstu"));
            });
            // Without a header, columns take positional names Kolumna_0, Kolumna_1 and Kolumna_2,
            // in file order.
            Assert.Equal(new[] { "B1|Młotek|30", "B2|Łańcuch|12" }, erp.Rows("select Kolumna_0, Kolumna_1, Kolumna_2 from MAGEXT_IMP_Towary").Select(r => string.Join("|", r)));
            Assert.Equal("B1", erp.Rows("select kod from towar_imp order by kod")[0][0]);
        }

        [Fact]
        public void Import_AddsTheUserIdToTheTable_AndStopsAtTheDataWithoutAProcedure()
        {
            string file = erp.InDir("import_id.txt");
            // File.WriteAllText without an encoding writes UTF-8 without a byte order mark.
            File.WriteAllText(file, "kod;nazwa\nC1;Klucz\n");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                // With this box checked, the rows are expected in MAGEXT_IMP_Towary with _3000001
                // appended, as checked after Ui.Run.
                form.Get<CheckBox>("ckbxDodIDUsrToNagTab").Checked = true;
                form.Get<TextBox>("txtImpTxtSepTxt").Text = "";
                // With no procedure named, the import must still store the data and then stop,
                // saying so.
                form.Get<TextBox>("impTxtNazwaProc").Text = "";
                form.Get<TextBox>("txtImpTxtSciezka").Text = file;
                form.Press("btnSave_Direct_Click");
                Assert.True(Ui.Said("Nie podano nazwy procedury.\r\nProces zakończył się na imporcie danych."), string.Join("|", Ui.Messages));
            });
            Assert.Equal("C1", erp.Rows("select kod from MAGEXT_IMP_Towary_3000001")[0][0]);
        }

        [Fact]
        public void Import_ReadsTheFileInTheChosenEncoding()
        {
            string dos = erp.InDir("import852.txt"), ansi = erp.InDir("import_ansi.txt");
            File.WriteAllBytes(dos, Encoding.GetEncoding(852).GetBytes("kod;nazwa;cena\nF1;Śruba;1\n"));
            File.WriteAllBytes(ansi, Encoding.Default.GetBytes("kod;nazwa;cena\nF2;Łańcuch;2\n"));
            // The DOS-file result is captured inside Ui.Run, because the second import replaces
            // the table's rows before the final check.
            object dosName = null;
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<RadioButton>("rdcp852").Checked = true;
                form.Get<TextBox>("txtImpTxtSciezka").Text = dos;
                form.Press("btnSave_Direct_Click");
                dosName = erp.Rows("select nazwa from MAGEXT_IMP_Towary")[0][0];
                form.Get<RadioButton>("rdbIAnsi").Checked = true;
                form.Get<TextBox>("txtImpTxtSciezka").Text = ansi;
                form.Press("btnSave_Direct_Click");
            });
            Assert.Equal("Śruba", dosName);
            Assert.Equal("Łańcuch", erp.Rows("select nazwa from MAGEXT_IMP_Towary")[0][0]);
        }
    }
}
