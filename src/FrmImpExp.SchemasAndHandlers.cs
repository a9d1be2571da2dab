/*
 * Loads schema user names for the current context from MAGEXT_ks_konf_ie into the XML export and
 * import combo boxes, and opens a stored-procedure reader over one schema's configuration. The
 * connection string, context and object id all come from the shared GlobalSettings. Selection
 * changes in the four schema combo boxes call the matching Domyslny methods. Checkbox and radio
 * handlers enable or clear the address and transport controls, and button handlers open the email
 * or FTP configuration form, open the exported XML file, or close the form.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.Odbc;



#endregion

namespace EksportImport
{
	public partial class FrmImpExp : System.Windows.Forms.Form

	{

		//*************************DANE************************************ 
		#region ZaladujSchematyExXml
		
		///<Summary>
		/// wypelnia cmbExXmlSchemat nazwami uzytkownika schematow dla biezacego kontekstu
		///</Summary>
		int ZaladujSchematyExXml(string _queryCondition)
		{
			// Starts at zero, so an exception thrown before Fill makes the method return 0, the
			// same value as finding no rows.
			int iWiersze=0;
			try
			{
				string query="SELECT NAZWA_UZYTKOWNIKA FROM MAGEXT_ks_konf_ie WHERE nazwa_schematu=@nazwa_schematu"
					+" and Kontekst=@kontekst"+
					"  ORDER BY domyslny desc";

				DataSet ds = new DataSet();
				SqlConnection cn = new SqlConnection(GlobalSettings.Conn);
				SqlDataAdapter da = new SqlDataAdapter(query,cn);
				// A null schema name is sent as an empty string, so it matches only rows whose
				// schema name is empty.
				da.SelectCommand.Parameters.AddWithValue("@nazwa_schematu", _queryCondition ?? string.Empty);
				da.SelectCommand.Parameters.AddWithValue("@kontekst", GlobalSettings.Kontekst.ToString());

				// Fill opens and closes the closed connection itself and returns the number of
				// rows added, e.g. 3 for three matching schemas.
				iWiersze=da.Fill(ds,"ExXml");
				// With zero rows the combo box keeps its previous data source instead of being
				// emptied.
				if(iWiersze>0)//znaleziono wiersz
				{
					// Rows come sorted by domyslny descending, so rows with the highest domyslny
					// value head the list.
					cmbExXmlSchemat.DataSource = ds.Tables["ExXml"];
					cmbExXmlSchemat.DisplayMember="NAZWA_UZYTKOWNIKA";
					cmbExXmlSchemat.ValueMember="NAZWA_UZYTKOWNIKA";				
				}
				return iWiersze;

			}
			catch (Exception ex)
			{
				// If Fill succeeded but binding failed, the row count already read is still
				// returned.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return iWiersze;
			}
		}

		
		#endregion
		
		#region ZaladujSchematyImpXml
		
		///<Summary>
		/// wypelnia cmbImpXmlSchemat nazwami uzytkownika schematow dla biezacego kontekstu
		///</Summary>
		void ZaladujSchematyImpXml(string _queryCondition)
		{
			try
			{
				string query="SELECT NAZWA_UZYTKOWNIKA FROM MAGEXT_ks_konf_ie WHERE nazwa_schematu=@nazwa_schematu"
					+" and Kontekst=@kontekst"+
					" ORDER BY domyslny desc";

				DataSet ds = new DataSet();
				SqlConnection cn = new SqlConnection(GlobalSettings.Conn);
				SqlDataAdapter da = new SqlDataAdapter(query,cn);
				da.SelectCommand.Parameters.AddWithValue("@nazwa_schematu", _queryCondition ?? string.Empty);
				da.SelectCommand.Parameters.AddWithValue("@kontekst", GlobalSettings.Kontekst.ToString());

				// Unlike the export version, the result is bound even when empty, so zero rows
				// leave the combo box with no items.
				da.Fill(ds,"ImpXml");
				cmbImpXmlSchemat.DataSource = ds.Tables["ImpXml"];
				cmbImpXmlSchemat.DisplayMember="NAZWA_UZYTKOWNIKA";
				cmbImpXmlSchemat.ValueMember="NAZWA_UZYTKOWNIKA";				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		#endregion
		
		#region Magext_ks_odczytaj_konfiguracje
		
		/// <summary>
		/// Opens the connection and returns a live reader; the caller owns the reader and must
		/// close it, which also closes the connection.
		/// </summary>
		private SqlDataReader Magext_ks_odczytaj_konfiguracje(string _nazwa_schematu)
		{
			
			// The connection is not disposed here; CommandBehavior.CloseConnection closes it when
			// the caller closes the returned reader.
			SqlConnection cn= new SqlConnection(GlobalSettings.Conn);
			SqlCommand cm= new SqlCommand("magext_ks_czytaj_konfiguracje", cn);
			cm.CommandType = CommandType.StoredProcedure;

			SqlParameter  parNazwaSchematu= new SqlParameter("@nazwa_schematu", SqlDbType.VarChar, 10);
			parNazwaSchematu.Value= _nazwa_schematu;
			cm.Parameters.Add(parNazwaSchematu);
			//IdObiektu
			SqlParameter parIdObiektu = new SqlParameter("@id_obiektu", SqlDbType.Int,10);
			parIdObiektu.Value=GlobalSettings.IdObiektu;
			cm.Parameters.Add(parIdObiektu);
			//Kontekst
			SqlParameter parKodKontekstu = new SqlParameter("@kod_kontekstu", SqlDbType.VarChar, 10);
			parKodKontekstu.Value=GlobalSettings.Kontekst.ToString();
			cm.Parameters.Add(parKodKontekstu);

			// The connection was just created, so it is always closed and always gets opened here.
			if (cn.State == ConnectionState.Closed)
			{
				cn.Open();
			}
			SqlDataReader dr = cm.ExecuteReader(CommandBehavior.CloseConnection);

			return dr;
		}
		#endregion
		
		#region cmbExTxtSchemat_SelectedIndexChanged
		
		/// <summary>
		/// Reapplies the TXT export defaults whenever the selected schema changes.
		/// </summary>
		private void cmbExTxtSchemat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DomyslnyEksportTxt();
		}
		#endregion
		
		#region cmbImpTxtSchemat_SelectedIndexChanged
		
		private void cmbImpTxtSchemat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DomyslnyImportTxt();
		}
		#endregion
		
		#region cmbExXmlSchemat_SelectedIndexChanged
		
		private void cmbExXmlSchemat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DomyslnyEksportXml();
		}
		#endregion
		
		#region cmbImpXmlSchemat_SelectedIndexChanged
		
		private void cmbImpXmlSchemat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DomyslnyImportXml();
		}
		#endregion
		
		#region btnKonfiguracjaSrvTxt_Click
		
		/// <summary>
		/// Shows the email form when rdbTxtEmail is checked, otherwise the FTP form, even if
		/// neither radio is checked; forms open modelessly, so repeated clicks open more windows.
		/// </summary>
		private void btnKonfiguracjaSrvTxt_Click(object sender, System.EventArgs e)
		{
		
			//txt
			if (rdbTxtEmail.Checked)
			{
				KonfiguracjaEmail FormKonfigEmail= new KonfiguracjaEmail();
				FormKonfigEmail.Show();
			}
			else
			{
				KonfiguracjaFtp FormKonfigFtp= new KonfiguracjaFtp();
				FormKonfigFtp.Show();
			}
		}
		#endregion
			
		#region btnKonfiguracjaSrvXml_Click
		
		/// <summary>
		/// Same choice as the TXT button, but driven by the XML radio buttons.
		/// </summary>
		private void btnKonfiguracjaSrvXml_Click(object sender, System.EventArgs e)
		{
			//XML
			if (rdbXmlEmail.Checked)
			{
				KonfiguracjaEmail FormKonfigEmail= new KonfiguracjaEmail();
				FormKonfigEmail.Show();
			}
			else//ftp
			{
				KonfiguracjaFtp FormKonfigFtp= new KonfiguracjaFtp();
				FormKonfigFtp.Show();
			}
		}
			
		#endregion
		
		#region btnZamknijMain_Click
		
		private void btnZamknijMain_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
		
		#region rdbTxtEmail_CheckedChanged
		
		/// <summary>
		/// Leaving email mode clears the address so no recipient is left over for another
		/// transport.
		/// </summary>
		private void rdbTxtEmail_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbTxtEmail.Checked)
			{
				txtAdresDo.Enabled=true;
			}	
			else
			{	
				txtAdresDo.Text="";
				txtAdresDo.Enabled=false;
			}
		}
		#endregion
		
		#region chkTXTWyslijEmail_CheckedChanged
		
		/// <summary>
		/// Turning sending off clears the address and disables it along with both transport radios;
		/// turning it on enables the address whatever radio is selected.
		/// </summary>
		private void chkTXTWyslijEmail_CheckedChanged(object sender, EventArgs e)
		{
			if (chkTXTWyslijEmail.Checked)
			{
				txtAdresDo.Enabled=true;
				rdbTxtEmail.Enabled=true;
				rdbTxtFtp.Enabled=true;
			}
			else
			{
				txtAdresDo.Text="";
				txtAdresDo.Enabled=false;
				rdbTxtEmail.Enabled=false;
				rdbTxtFtp.Enabled=false;
			}
		}
		#endregion
		
		#region chkXmlWyslijEmail_CheckedChanged
		
		/// <summary>
		/// XML counterpart of the TXT sending checkbox, acting on the XML address field and radios.
		/// </summary>
		private void chkXmlWyslijEmail_CheckedChanged(object sender, EventArgs e)
		{
			if (chkXmlWyslijEmail.Checked)
			{
				txtAdresDoXml.Enabled=true;
				rdbXmlEmail.Enabled=true;
				rdbXmlFtp.Enabled=true;
			}
			else
			{
				txtAdresDoXml.Text="";
				txtAdresDoXml.Enabled=false;
				rdbXmlEmail.Enabled=false;
				rdbXmlFtp.Enabled=false;
			}
		}
		#endregion
			
		#region rdbXmlEmail_CheckedChanged
		
		/// <summary>
		/// XML counterpart of rdbTxtEmail_CheckedChanged.
		/// </summary>
		private void rdbXmlEmail_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbXmlEmail.Checked)
			{
				txtAdresDoXml.Enabled=true;
			}	
			else
			{	
				txtAdresDoXml.Text="";
				txtAdresDoXml.Enabled=false;
			}
		}
		#endregion
		
		#region cmbListaKodowania_SelectedIndexChanged
		
		private void cmbListaKodowania_SelectedIndexChanged(object sender, EventArgs e)
		{ 
		}
		#endregion
		
		#region btViewXML_Click
		
		private void btViewXML_Click(object sender, EventArgs e)
		{
			try
			{
				string sciezka=txtExXmlSciezka.Text;
				// Percent escapes are decoded first, e.g. "C:\a%20b.xml" becomes "C:\a b.xml".
				sciezka=Uri.UnescapeDataString(sciezka);
				// Opens the path with its associated program; a missing file raises an exception
				// that is shown as a warning.
				Process.Start(sciezka);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Import Export - Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		
		#region DeleteLines
		
		/// <summary>
		/// Removes the first lines lines, e.g. ("a\nb\nc", 2) gives "c" and ("a\nb\nc", 3) gives
		/// String.Empty because no third newline exists; zero or a negative count returns input
		/// unchanged.
		/// </summary>
		static string DeleteLines(string input, int lines)
		{
			string results = input;
			for (int i = 0; i < lines; ++i)
			{
				int n = results.IndexOf('\n');
				if (n < 0)
				{
					return String.Empty;
				}
				results = results.Substring(n + 1);
			}
			return results;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Frees the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
