/*
 * Exports documents to XML through FrmImpExp, imports the same file back, and checks both the
 * written text and what the import stored in dokument_xml_imp. ExportThenImport presses both
 * handlers with one path and asserts each step's message. ImportedCodes parses the last stored XML
 * into a DataSet and returns the kod of each dokument row.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace EksportImport.Tests
{
    public class XmlTests : IClassFixture<Erp>
    {
        readonly Erp erp;
        public XmlTests(Erp erp) { this.erp = erp; }

        string[] ImportedCodes()
        {
            DataSet stored = new DataSet();
            // Last takes the final row the query returns, since earlier tests in the class may
            // have stored rows as well.
            stored.ReadXml(new StringReader((string)erp.Rows("select xml_data from dokument_xml_imp").Last()[0]));
            return stored.Tables["dokument"].Rows.Cast<DataRow>().Select(r => (string)r["kod"]).ToArray();
        }

        void ExportThenImport(FrmImpExp form, string file)
        {
            form.Get<TextBox>("txtExXmlSciezka").Text = file;
            form.Press("btnEksportXml_Click");
            Assert.True(Ui.Said("Dane zostały wyeksportowane do pliku."), string.Join("|", Ui.Messages));
            form.Get<TextBox>("txtImpXmlSciezka").Text = file;
            form.Press("btnImportXml_Click");
            Assert.True(Ui.Said("Dane zostały zaimportowane"), string.Join("|", Ui.Messages));
        }

        [Fact]
        public void PlainExport_DeclaresItsEncoding_AndImportReadsTheRowsBack()
        {
            string file = erp.InDir("dokumenty.xml");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<ComboBox>("cmbListaKodowania").Text = "windows-1250";
                // Checking this box makes the import keep the file path, which is compared with
                // the file after Ui.Run.
                form.Get<CheckBox>("chlImpXmlSciezka").Checked = true;
                ExportThenImport(form, file);
            });
            Assert.Equal(file, erp.Rows("select sciezka from dokument_xml_imp").Last()[0]);
            string text = File.ReadAllText(file, Encoding.GetEncoding(1250));
            // The declaration must name the encoding chosen in the combo box, and the file is read
            // back in that same code page.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"windows-1250\"?>", text);
            Assert.Contains("<nazwa>Łańcuch</nazwa>", text);
            Assert.Equal(new[] { "T001", "T002", "T003" }, ImportedCodes());
        }

        [Fact]
        public void WrappedExport_HasOneDeclarationAndTheNamespace_AndImportReadsTheRowsBack()
        {
            string file = erp.InDir("dokumenty_ks.xml");
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                // Selecting the DokXmlKS schema makes the export wrap the documents in a komunikat
                // root.
                form.Get<ComboBox>("cmbExXmlSchemat").SelectedValue = "DokXmlKS";
                ExportThenImport(form, file);
            });
            string text = File.ReadAllText(file);
            // Splitting on the declaration marker and skipping the first piece leaves one piece
            // per declaration. Single therefore fails if the wrapper and the wrapped documents
            // each wrote their own header.
            Assert.Single(text.Split(new[] { "<?xml" }, System.StringSplitOptions.None).Skip(1));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            Assert.Equal("komunikat", doc.DocumentElement.Name);
            // The dokumenty child is looked up by name and namespace, so a copy without the
            // namespace would not match.
            Assert.Equal("http://www.ks-ewd.pl/osoz-edi", doc.DocumentElement["dokumenty", "http://www.ks-ewd.pl/osoz-edi"].NamespaceURI);
            Assert.Equal(new[] { "T001", "T002", "T003" }, ImportedCodes());
        }

        [Fact]
        public void ImportOfAMissingFile_SaysSo()
        {
            Ui.Run(() =>
            {
                FrmImpExp form = erp.Open();
                form.Get<TextBox>("txtImpXmlSciezka").Text = erp.InDir("brak.xml");
                form.Press("btnImportXml_Click");
            });
            // This is checked after Ui.Run returns; the missing file must produce the
            // file-not-found message.
            Assert.True(Ui.Said("Podany plik nie istnieje!"));
        }
    }
}
