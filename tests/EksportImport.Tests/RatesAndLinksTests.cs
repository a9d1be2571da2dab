/*
 * Checks the exchange-rate import end to end and the vendor link, with both tests sharing one Erp
 * fixture.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EksportImport.Tests
{
    public class RatesAndLinksTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public RatesAndLinksTests(Erp erp) { this.erp = erp; }

        [Fact]
        public void RatesImport_ShowsTheNewestATable_StoresItsXml_AndRunsTheProcedure()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Press("btnImpKur_Click");
                // The grid's DataSource is the imported table. Rates are compared as the program
                // shows them, as strings with a decimal comma.
                DataTable rates = (DataTable)form.Get<DataGridView>("dgvKursy").DataSource;
                Assert.Equal(new[] { "USD", "EUR", "CHF", "JPY" }, rates.Rows.Cast<DataRow>().Select(r => (string)r["kod_waluty"]));
                Assert.Equal("3,6528", rates.Rows[0]["kurs_sredni"]);
                Assert.Equal("Status: Zaimportowano kursy z dnia 2026-12-09", form.Get<Label>("lblStatus").Text);

                // Without the bank's server the import says so.
                erp.Rates.Kill();
                // Waiting for exit makes sure the port is closed before the next press.
                erp.Rates.WaitForExit();
                form.Press("btnImpKur_Click");
                Assert.True(Ui.Said("Nie udało się pobrać kursów walut!"), string.Join("|", Ui.Messages));
            });
            // Only the first, successful import stored its XML, so exactly one row is expected.
            Assert.Contains("239/A/NBP/2026", (string)erp.Rows("select xml_data from MAGGEN_kursy_imp").Single()[0]);
            object[] run = erp.Rows("select xml_data, id_firmy from kursy_wykonania").Single();
            Assert.Contains("<kod_waluty>CHF</kod_waluty>", (string)run[0]);
            Assert.Equal(1L, run[1]);
        }

        [Fact]
        public void VendorLink_ReachesTheBrowser()
        {
            string browser = Path.Combine(Erp.StubsOut, "iexplore.txt");
            // Deleting the old record keeps an earlier run's text from passing the check.
            File.Delete(browser);
            Ui.Run(() => erp.Open().Press("UruchomWWW"));
            Assert.Contains("http://vendor.example", Erp.WaitForText(browser, "http"));
        }
    }
}
