using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Net.Mime;
using System.Security.Cryptography;

namespace EksportImport
{
    public partial class FrmImpExp : Form
    {
        

         /// <summary>
         /// Builds every control; SuspendLayout calls are paired with the ResumeLayout calls at the
         /// end so layout runs once, not per control.
         /// </summary>
         void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImpExp));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpEksport = new System.Windows.Forms.TabPage();
            this.grpExTxtGl = new System.Windows.Forms.GroupBox();
            this.gbEmailTxt = new System.Windows.Forms.GroupBox();
            this.lbTxtAdresDo = new System.Windows.Forms.Label();
            this.gbTxtEmFtp = new System.Windows.Forms.GroupBox();
            this.rdbTxtFtp = new System.Windows.Forms.RadioButton();
            this.rdbTxtEmail = new System.Windows.Forms.RadioButton();
            this.txtAdresDo = new System.Windows.Forms.TextBox();
            this.btnKonfiguracjaSrvTxt = new System.Windows.Forms.Button();
            this.chkTXTWyslijEmail = new System.Windows.Forms.CheckBox();
            this.cmbExTxtSchemat = new System.Windows.Forms.ComboBox();
            this.btnPlik = new System.Windows.Forms.Button();
            this.exTxtSciezka = new System.Windows.Forms.TextBox();
            this.btnEksport = new System.Windows.Forms.Button();
            this.grpExTxtParams = new System.Windows.Forms.GroupBox();
            this.chlExTxtIdNadrzednego = new System.Windows.Forms.CheckBox();
            this.chlExTxtKontekst = new System.Windows.Forms.CheckBox();
            this.chlExTxtZakresDo = new System.Windows.Forms.CheckBox();
            this.chlExTxtZakresOd = new System.Windows.Forms.CheckBox();
            this.chlExTxtIdUzy = new System.Windows.Forms.CheckBox();
            this.chlExTxtIdObiektu = new System.Windows.Forms.CheckBox();
            this.chlExTxtIdMag = new System.Windows.Forms.CheckBox();
            this.chlExTxtIdFirmy = new System.Windows.Forms.CheckBox();
            this.lblSciezkaExTxt = new System.Windows.Forms.Label();
            this.chkEksportDomyslny = new System.Windows.Forms.CheckBox();
            this.ExTxtBtnZapisz = new System.Windows.Forms.Button();
            this.lblNazwaSchematu = new System.Windows.Forms.Label();
            this.gpbEncoding = new System.Windows.Forms.GroupBox();
            this.rbWindows1250 = new System.Windows.Forms.RadioButton();
            this.rdbUTF8 = new System.Windows.Forms.RadioButton();
            this.rdbUTF7 = new System.Windows.Forms.RadioButton();
            this.rdbASCII = new System.Windows.Forms.RadioButton();
            this.rdbUnicode = new System.Windows.Forms.RadioButton();
            this.exNazwaSchematu = new System.Windows.Forms.TextBox();
            this.exNazwaProcedury = new System.Windows.Forms.TextBox();
            this.lblNazwaProcedury = new System.Windows.Forms.Label();
            this.gpbSeparator = new System.Windows.Forms.GroupBox();
            this.txtSeparatorOtherChar = new System.Windows.Forms.TextBox();
            this.rdbSeparatorOther = new System.Windows.Forms.RadioButton();
            this.rdbTab = new System.Windows.Forms.RadioButton();
            this.rdbSemicolon = new System.Windows.Forms.RadioButton();
            this.chkFirstRowColumnNames = new System.Windows.Forms.CheckBox();
            this.tpImport = new System.Windows.Forms.TabPage();
            this.ImpBtnPlik = new System.Windows.Forms.Button();
            this.grpImpTxtGl = new System.Windows.Forms.GroupBox();
            this.cmbImpTxtSchemat = new System.Windows.Forms.ComboBox();
            this.ckbxDodIDUsrToNagTab = new System.Windows.Forms.CheckBox();
            this.lblSciezkaImpTxt = new System.Windows.Forms.Label();
            this.grpImpTxtParams = new System.Windows.Forms.GroupBox();
            this.chlImpTxtSciezka = new System.Windows.Forms.CheckBox();
            this.chlImpTxtIdNadrzednego = new System.Windows.Forms.CheckBox();
            this.chlImpTxtKontekst = new System.Windows.Forms.CheckBox();
            this.chlImpTxtZakresDo = new System.Windows.Forms.CheckBox();
            this.chlImpTxtZakresOd = new System.Windows.Forms.CheckBox();
            this.chlImpTxtIdUzy = new System.Windows.Forms.CheckBox();
            this.chlImpTxtIdObiektu = new System.Windows.Forms.CheckBox();
            this.chlImpTxtIdMag = new System.Windows.Forms.CheckBox();
            this.chlImpTxtIdFirmy = new System.Windows.Forms.CheckBox();
            this.txtImpTxtSciezka = new System.Windows.Forms.TextBox();
            this.btnPlikImpTxt = new System.Windows.Forms.Button();
            this.grpImpTxtSepTxt = new System.Windows.Forms.GroupBox();
            this.lblImpTxtSepTxt = new System.Windows.Forms.Label();
            this.txtImpTxtSepTxt = new System.Windows.Forms.TextBox();
            this.lblSqlRowsLicznik = new System.Windows.Forms.Label();
            this.chkImportDomyslny = new System.Windows.Forms.CheckBox();
            this.btnSave_Direct = new System.Windows.Forms.Button();
            this.impTxtNazwaProc = new System.Windows.Forms.TextBox();
            this.ckbxNaglowkiKolumn = new System.Windows.Forms.CheckBox();
            this.btnZapiszKonfImpTxt = new System.Windows.Forms.Button();
            this.impTxtNazwaSchematu = new System.Windows.Forms.TextBox();
            this.impLblNazwaSchematu = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.impTxtSeparator = new System.Windows.Forms.TextBox();
            this.rdbInny = new System.Windows.Forms.RadioButton();
            this.rdbTabulator = new System.Windows.Forms.RadioButton();
            this.rdbSrednik = new System.Windows.Forms.RadioButton();
            this.impLblNazwaProc = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbWin1250 = new System.Windows.Forms.RadioButton();
            this.rdcp852 = new System.Windows.Forms.RadioButton();
            this.rdbIUtf8 = new System.Windows.Forms.RadioButton();
            this.rdbIAnsi = new System.Windows.Forms.RadioButton();
            this.rdbIIso88592 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTableName = new System.Windows.Forms.Label();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.ImpTxtSciezkaPliku = new System.Windows.Forms.TextBox();
            this.tpEksportXml = new System.Windows.Forms.TabPage();
            this.grpExXmlGl = new System.Windows.Forms.GroupBox();
            this.btViewXML = new System.Windows.Forms.Button();
            this.gbEmailXml = new System.Windows.Forms.GroupBox();
            this.lbXmlAdresDo = new System.Windows.Forms.Label();
            this.btnKonfiguracjaSrvXml = new System.Windows.Forms.Button();
            this.chkXmlWyslijEmail = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbXmlFtp = new System.Windows.Forms.RadioButton();
            this.rdbXmlEmail = new System.Windows.Forms.RadioButton();
            this.txtAdresDoXml = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbExXmlSchemat = new System.Windows.Forms.ComboBox();
            this.grpKodowanieXML = new System.Windows.Forms.GroupBox();
            this.cmbListaKodowania = new System.Windows.Forms.ComboBox();
            this.ckbUzywajKodowania = new System.Windows.Forms.CheckBox();
            this.grpExXmlParams = new System.Windows.Forms.GroupBox();
            this.chlExXmlIdNadrzednego = new System.Windows.Forms.CheckBox();
            this.chlExXmlKontekst = new System.Windows.Forms.CheckBox();
            this.chlExXmlZakresDo = new System.Windows.Forms.CheckBox();
            this.chlExXmlZakresOd = new System.Windows.Forms.CheckBox();
            this.chlExXmlIdUzy = new System.Windows.Forms.CheckBox();
            this.chlExXmlIdObiektu = new System.Windows.Forms.CheckBox();
            this.chlExXmlIdMag = new System.Windows.Forms.CheckBox();
            this.chlExXmlIdFirmy = new System.Windows.Forms.CheckBox();
            this.btnZapiszKonfExXml = new System.Windows.Forms.Button();
            this.btnEksportXml = new System.Windows.Forms.Button();
            this.lblSciezkaExXml = new System.Windows.Forms.Label();
            this.btnPlikExXml = new System.Windows.Forms.Button();
            this.lblExXmlProc = new System.Windows.Forms.Label();
            this.txtExXmlProc = new System.Windows.Forms.TextBox();
            this.txtExXmlSciezka = new System.Windows.Forms.TextBox();
            this.tpImportXml = new System.Windows.Forms.TabPage();
            this.grpImpXmlGl = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbImpXmlSchemat = new System.Windows.Forms.ComboBox();
            this.grpImpXmlParams = new System.Windows.Forms.GroupBox();
            this.chlImpXmlSciezka = new System.Windows.Forms.CheckBox();
            this.chlImpXmlIdNadrzednego = new System.Windows.Forms.CheckBox();
            this.chlImpXmlKontekst = new System.Windows.Forms.CheckBox();
            this.chlImpXmlZakresDo = new System.Windows.Forms.CheckBox();
            this.chlImpXmlZakresOd = new System.Windows.Forms.CheckBox();
            this.chlImpXmlIdUzy = new System.Windows.Forms.CheckBox();
            this.chlImpXmlIdObiektu = new System.Windows.Forms.CheckBox();
            this.chlImpXmlIdMag = new System.Windows.Forms.CheckBox();
            this.chlImpXmlIdFirmy = new System.Windows.Forms.CheckBox();
            this.chlImpXmData = new System.Windows.Forms.CheckBox();
            this.btnZapiszKonfImpXml = new System.Windows.Forms.Button();
            this.btnImportXml = new System.Windows.Forms.Button();
            this.lblSciezkaImpXml = new System.Windows.Forms.Label();
            this.btnPlikImpXml = new System.Windows.Forms.Button();
            this.lblImpXmlProc = new System.Windows.Forms.Label();
            this.txtImpXmlProc = new System.Windows.Forms.TextBox();
            this.txtImpXmlSciezka = new System.Windows.Forms.TextBox();
            this.tpImpWal = new System.Windows.Forms.TabPage();
            this.grpImpKur = new System.Windows.Forms.GroupBox();
            this.lblDgv = new System.Windows.Forms.Label();
            this.btnImpWalZapKonf = new System.Windows.Forms.Button();
            this.dgvKursy = new System.Windows.Forms.DataGridView();
            this.grpZmienneImpKur = new System.Windows.Forms.GroupBox();
            this.chlImpWalIdNadrzednego = new System.Windows.Forms.CheckBox();
            this.chlImpWalKontekst = new System.Windows.Forms.CheckBox();
            this.chlImpWalZakresDo = new System.Windows.Forms.CheckBox();
            this.chlImpWalZakresOd = new System.Windows.Forms.CheckBox();
            this.chlImpWalIdUzy = new System.Windows.Forms.CheckBox();
            this.chlImpWalIdObiektu = new System.Windows.Forms.CheckBox();
            this.chlImpWalIdMag = new System.Windows.Forms.CheckBox();
            this.chlImpWalIdFirmy = new System.Windows.Forms.CheckBox();
            this.chlImpWalData = new System.Windows.Forms.CheckBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtImpWalProc = new System.Windows.Forms.TextBox();
            this.btnImpKur = new System.Windows.Forms.Button();
            this.lblNazwaProc = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Zapisz = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlsLblSerwer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstrServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsLblDB = new System.Windows.Forms.ToolStripStatusLabel();
            this.tstrDB = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlsLblStatusVal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Otworz = new System.Windows.Forms.OpenFileDialog();
            this.tlTp = new System.Windows.Forms.ToolTip(this.components);
            this.lnklblSyvafen = new System.Windows.Forms.LinkLabel();
            this.btnZamknijMain = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tpEksport.SuspendLayout();
            this.grpExTxtGl.SuspendLayout();
            this.gbEmailTxt.SuspendLayout();
            this.gbTxtEmFtp.SuspendLayout();
            this.grpExTxtParams.SuspendLayout();
            this.gpbEncoding.SuspendLayout();
            this.gpbSeparator.SuspendLayout();
            this.tpImport.SuspendLayout();
            this.grpImpTxtGl.SuspendLayout();
            this.grpImpTxtParams.SuspendLayout();
            this.grpImpTxtSepTxt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpEksportXml.SuspendLayout();
            this.grpExXmlGl.SuspendLayout();
            this.gbEmailXml.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpKodowanieXML.SuspendLayout();
            this.grpExXmlParams.SuspendLayout();
            this.tpImportXml.SuspendLayout();
            this.grpImpXmlGl.SuspendLayout();
            this.grpImpXmlParams.SuspendLayout();
            this.tpImpWal.SuspendLayout();
            this.grpImpKur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKursy)).BeginInit();
            this.grpZmienneImpKur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpEksport);
            this.tabControl1.Controls.Add(this.tpImport);
            this.tabControl1.Controls.Add(this.tpEksportXml);
            this.tabControl1.Controls.Add(this.tpImportXml);
            this.tabControl1.Controls.Add(this.tpImpWal);
            this.tabControl1.Location = new System.Drawing.Point(12, 71);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(498, 458);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Tag = "";
            this.tlTp.SetToolTip(this.tabControl1, "Wybierz konfigurację modułu z listy.");
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpEksport
            // 
            this.tpEksport.BackColor = System.Drawing.Color.White;
            this.tpEksport.Controls.Add(this.grpExTxtGl);
            this.tpEksport.Location = new System.Drawing.Point(4, 22);
            this.tpEksport.Name = "tpEksport";
            this.tpEksport.Padding = new System.Windows.Forms.Padding(3);
            this.tpEksport.Size = new System.Drawing.Size(490, 432);
            this.tpEksport.TabIndex = 0;
            this.tpEksport.Text = "Eksport TXT";
            this.tlTp.SetToolTip(this.tpEksport, "Operacja eksportu do TXT lub CSV.");
            // 
            // grpExTxtGl
            // 
            this.grpExTxtGl.Controls.Add(this.gbEmailTxt);
            this.grpExTxtGl.Controls.Add(this.cmbExTxtSchemat);
            this.grpExTxtGl.Controls.Add(this.btnPlik);
            this.grpExTxtGl.Controls.Add(this.exTxtSciezka);
            this.grpExTxtGl.Controls.Add(this.btnEksport);
            this.grpExTxtGl.Controls.Add(this.grpExTxtParams);
            this.grpExTxtGl.Controls.Add(this.lblSciezkaExTxt);
            this.grpExTxtGl.Controls.Add(this.chkEksportDomyslny);
            this.grpExTxtGl.Controls.Add(this.ExTxtBtnZapisz);
            this.grpExTxtGl.Controls.Add(this.lblNazwaSchematu);
            this.grpExTxtGl.Controls.Add(this.gpbEncoding);
            this.grpExTxtGl.Controls.Add(this.exNazwaSchematu);
            this.grpExTxtGl.Controls.Add(this.exNazwaProcedury);
            this.grpExTxtGl.Controls.Add(this.lblNazwaProcedury);
            this.grpExTxtGl.Controls.Add(this.gpbSeparator);
            this.grpExTxtGl.Controls.Add(this.chkFirstRowColumnNames);
            this.grpExTxtGl.Location = new System.Drawing.Point(6, 6);
            this.grpExTxtGl.Name = "grpExTxtGl";
            this.grpExTxtGl.Size = new System.Drawing.Size(478, 410);
            this.grpExTxtGl.TabIndex = 17;
            this.grpExTxtGl.TabStop = false;
            this.grpExTxtGl.Text = "Konfiguracja";
            // 
            // gbEmailTxt
            // 
            this.gbEmailTxt.Controls.Add(this.lbTxtAdresDo);
            this.gbEmailTxt.Controls.Add(this.gbTxtEmFtp);
            this.gbEmailTxt.Controls.Add(this.txtAdresDo);
            this.gbEmailTxt.Controls.Add(this.btnKonfiguracjaSrvTxt);
            this.gbEmailTxt.Controls.Add(this.chkTXTWyslijEmail);
            this.gbEmailTxt.Location = new System.Drawing.Point(234, 235);
            this.gbEmailTxt.Name = "gbEmailTxt";
            this.gbEmailTxt.Size = new System.Drawing.Size(220, 140);
            this.gbEmailTxt.TabIndex = 1003;
            this.gbEmailTxt.TabStop = false;
            this.gbEmailTxt.Text = "E-mail / FTP";
            // 
            // lbTxtAdresDo
            // 
            this.lbTxtAdresDo.AutoSize = true;
            this.lbTxtAdresDo.Location = new System.Drawing.Point(7, 95);
            this.lbTxtAdresDo.Name = "lbTxtAdresDo";
            this.lbTxtAdresDo.Size = new System.Drawing.Size(81, 13);
            this.lbTxtAdresDo.TabIndex = 1006;
            this.lbTxtAdresDo.Text = "E-mail odbiorcy:";
            // 
            // gbTxtEmFtp
            // 
            this.gbTxtEmFtp.Controls.Add(this.rdbTxtFtp);
            this.gbTxtEmFtp.Controls.Add(this.rdbTxtEmail);
            this.gbTxtEmFtp.Location = new System.Drawing.Point(6, 47);
            this.gbTxtEmFtp.Name = "gbTxtEmFtp";
            this.gbTxtEmFtp.Size = new System.Drawing.Size(112, 31);
            this.gbTxtEmFtp.TabIndex = 1005;
            this.gbTxtEmFtp.TabStop = false;
            // 
            // rdbTxtFtp
            // 
            this.rdbTxtFtp.AutoSize = true;
            this.rdbTxtFtp.Enabled = false;
            this.rdbTxtFtp.Location = new System.Drawing.Point(65, 10);
            this.rdbTxtFtp.Name = "rdbTxtFtp";
            this.rdbTxtFtp.Size = new System.Drawing.Size(45, 17);
            this.rdbTxtFtp.TabIndex = 1;
            this.rdbTxtFtp.Text = "FTP";
            this.rdbTxtFtp.UseVisualStyleBackColor = true;
            // 
            // rdbTxtEmail
            // 
            this.rdbTxtEmail.AutoSize = true;
            this.rdbTxtEmail.Checked = true;
            this.rdbTxtEmail.Enabled = false;
            this.rdbTxtEmail.Location = new System.Drawing.Point(6, 10);
            this.rdbTxtEmail.Name = "rdbTxtEmail";
            this.rdbTxtEmail.Size = new System.Drawing.Size(53, 17);
            this.rdbTxtEmail.TabIndex = 0;
            this.rdbTxtEmail.TabStop = true;
            this.rdbTxtEmail.Text = "E-mail";
            this.rdbTxtEmail.UseVisualStyleBackColor = true;
            this.rdbTxtEmail.CheckedChanged += new System.EventHandler(this.rdbTxtEmail_CheckedChanged);
            // 
            // txtAdresDo
            // 
            this.txtAdresDo.Enabled = false;
            this.txtAdresDo.Location = new System.Drawing.Point(6, 114);
            this.txtAdresDo.Name = "txtAdresDo";
            this.txtAdresDo.Size = new System.Drawing.Size(208, 20);
            this.txtAdresDo.TabIndex = 1004;
            // 
            // btnKonfiguracjaSrvTxt
            // 
            this.btnKonfiguracjaSrvTxt.Location = new System.Drawing.Point(138, 53);
            this.btnKonfiguracjaSrvTxt.Name = "btnKonfiguracjaSrvTxt";
            this.btnKonfiguracjaSrvTxt.Size = new System.Drawing.Size(76, 25);
            this.btnKonfiguracjaSrvTxt.TabIndex = 1002;
            this.btnKonfiguracjaSrvTxt.Text = "Konfiguracja";
            this.btnKonfiguracjaSrvTxt.UseVisualStyleBackColor = true;
            this.btnKonfiguracjaSrvTxt.Click += new System.EventHandler(this.btnKonfiguracjaSrvTxt_Click);
            // 
            // chkTXTWyslijEmail
            // 
            this.chkTXTWyslijEmail.AutoSize = true;
            this.chkTXTWyslijEmail.Location = new System.Drawing.Point(6, 27);
            this.chkTXTWyslijEmail.Name = "chkTXTWyslijEmail";
            this.chkTXTWyslijEmail.Size = new System.Drawing.Size(117, 17);
            this.chkTXTWyslijEmail.TabIndex = 1003;
            this.chkTXTWyslijEmail.Text = "Wyślij po eksporcie";
            this.chkTXTWyslijEmail.UseVisualStyleBackColor = true;
            this.chkTXTWyslijEmail.CheckedChanged += new System.EventHandler(this.chkTXTWyslijEmail_CheckedChanged);
            // 
            // cmbExTxtSchemat
            // 
            this.cmbExTxtSchemat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExTxtSchemat.FormattingEnabled = true;
            this.cmbExTxtSchemat.Location = new System.Drawing.Point(108, 18);
            this.cmbExTxtSchemat.Name = "cmbExTxtSchemat";
            this.cmbExTxtSchemat.Size = new System.Drawing.Size(346, 21);
            this.cmbExTxtSchemat.TabIndex = 1001;
            this.cmbExTxtSchemat.SelectedIndexChanged += new System.EventHandler(this.cmbExTxtSchemat_SelectedIndexChanged);
            // 
            // btnPlik
            // 
            this.btnPlik.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPlik.BackColor = System.Drawing.Color.Transparent;
            this.btnPlik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlik.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPlik.Image = global::EksportImport.Properties.Resources.Folder;
            this.btnPlik.Location = new System.Drawing.Point(4, 383);
            this.btnPlik.Name = "btnPlik";
            this.btnPlik.Size = new System.Drawing.Size(25, 24);
            this.btnPlik.TabIndex = 18;
            this.tlTp.SetToolTip(this.btnPlik, "Pozwala wybrać lokalizację pliku.");
            this.btnPlik.UseVisualStyleBackColor = false;
            this.btnPlik.Click += new System.EventHandler(this.btnPlik_Click);
            // 
            // exTxtSciezka
            // 
            this.exTxtSciezka.Location = new System.Drawing.Point(34, 387);
            this.exTxtSciezka.Name = "exTxtSciezka";
            this.exTxtSciezka.Size = new System.Drawing.Size(357, 20);
            this.exTxtSciezka.TabIndex = 19;
            // 
            // btnEksport
            // 
            this.btnEksport.Location = new System.Drawing.Point(398, 384);
            this.btnEksport.Name = "btnEksport";
            this.btnEksport.Size = new System.Drawing.Size(74, 25);
            this.btnEksport.TabIndex = 20;
            this.btnEksport.Text = "&Eksportuj";
            this.tlTp.SetToolTip(this.btnEksport, "Operacja wykonuje eksport danych.");
            this.btnEksport.UseVisualStyleBackColor = true;
            this.btnEksport.Click += new System.EventHandler(this.Eksport_Click);
            // 
            // grpExTxtParams
            // 
            this.grpExTxtParams.Controls.Add(this.chlExTxtIdNadrzednego);
            this.grpExTxtParams.Controls.Add(this.chlExTxtKontekst);
            this.grpExTxtParams.Controls.Add(this.chlExTxtZakresDo);
            this.grpExTxtParams.Controls.Add(this.chlExTxtZakresOd);
            this.grpExTxtParams.Controls.Add(this.chlExTxtIdUzy);
            this.grpExTxtParams.Controls.Add(this.chlExTxtIdObiektu);
            this.grpExTxtParams.Controls.Add(this.chlExTxtIdMag);
            this.grpExTxtParams.Controls.Add(this.chlExTxtIdFirmy);
            this.grpExTxtParams.Location = new System.Drawing.Point(11, 102);
            this.grpExTxtParams.Name = "grpExTxtParams";
            this.grpExTxtParams.Size = new System.Drawing.Size(200, 202);
            this.grpExTxtParams.TabIndex = 2;
            this.grpExTxtParams.TabStop = false;
            this.grpExTxtParams.Text = "Zmienne przekazywane do modułu";
            // 
            // chlExTxtIdNadrzednego
            // 
            this.chlExTxtIdNadrzednego.AutoSize = true;
            this.chlExTxtIdNadrzednego.Location = new System.Drawing.Point(6, 178);
            this.chlExTxtIdNadrzednego.Name = "chlExTxtIdNadrzednego";
            this.chlExTxtIdNadrzednego.Size = new System.Drawing.Size(155, 17);
            this.chlExTxtIdNadrzednego.TabIndex = 9;
            this.chlExTxtIdNadrzednego.TabStop = false;
            this.chlExTxtIdNadrzednego.Text = "8. Id_Nadrzednego obiektu";
            this.tlTp.SetToolTip(this.chlExTxtIdNadrzednego, "Parametr SQL @id_nadrzedngo typu int. \r\nWskazuje identyfikator obiektu nadrzędneg" +
        "o (np. id faktury) użyty w programie.");
            this.chlExTxtIdNadrzednego.UseVisualStyleBackColor = true;
            // 
            // chlExTxtKontekst
            // 
            this.chlExTxtKontekst.AutoSize = true;
            this.chlExTxtKontekst.Location = new System.Drawing.Point(6, 158);
            this.chlExTxtKontekst.Name = "chlExTxtKontekst";
            this.chlExTxtKontekst.Size = new System.Drawing.Size(146, 17);
            this.chlExTxtKontekst.TabIndex = 8;
            this.chlExTxtKontekst.TabStop = false;
            this.chlExTxtKontekst.Text = "7. Kod kontekstu (użycie)";
            this.tlTp.SetToolTip(this.chlExTxtKontekst, "Parametr SQL @kod_kontekstu typu int. Wskazuje kontekst użyty w programie.");
            this.chlExTxtKontekst.UseVisualStyleBackColor = true;
            // 
            // chlExTxtZakresDo
            // 
            this.chlExTxtZakresDo.AutoSize = true;
            this.chlExTxtZakresDo.Location = new System.Drawing.Point(6, 135);
            this.chlExTxtZakresDo.Name = "chlExTxtZakresDo";
            this.chlExTxtZakresDo.Size = new System.Drawing.Size(113, 17);
            this.chlExTxtZakresDo.TabIndex = 7;
            this.chlExTxtZakresDo.TabStop = false;
            this.chlExTxtZakresDo.Text = "6. Zakres daty DO";
            this.tlTp.SetToolTip(this.chlExTxtZakresDo, "Parametr SQL @zakres_daty_do typu int. Wskazuje zakres do ustawiony w programie.");
            this.chlExTxtZakresDo.UseVisualStyleBackColor = true;
            // 
            // chlExTxtZakresOd
            // 
            this.chlExTxtZakresOd.AutoSize = true;
            this.chlExTxtZakresOd.Location = new System.Drawing.Point(6, 112);
            this.chlExTxtZakresOd.Name = "chlExTxtZakresOd";
            this.chlExTxtZakresOd.Size = new System.Drawing.Size(113, 17);
            this.chlExTxtZakresOd.TabIndex = 6;
            this.chlExTxtZakresOd.TabStop = false;
            this.chlExTxtZakresOd.Text = "5. Zakres daty OD";
            this.tlTp.SetToolTip(this.chlExTxtZakresOd, "Parametr SQL @zakres_daty_od typu int. Wskazuje zakres od ustawiony w programie.");
            this.chlExTxtZakresOd.UseVisualStyleBackColor = true;
            // 
            // chlExTxtIdUzy
            // 
            this.chlExTxtIdUzy.AutoSize = true;
            this.chlExTxtIdUzy.Location = new System.Drawing.Point(6, 89);
            this.chlExTxtIdUzy.Name = "chlExTxtIdUzy";
            this.chlExTxtIdUzy.Size = new System.Drawing.Size(114, 17);
            this.chlExTxtIdUzy.TabIndex = 5;
            this.chlExTxtIdUzy.TabStop = false;
            this.chlExTxtIdUzy.Text = "4. Id_Uzytkownika";
            this.tlTp.SetToolTip(this.chlExTxtIdUzy, "Parametr SQL @id_uzytkownika typu numeric. Wskazuje bieżącego użytkownika.");
            this.chlExTxtIdUzy.UseVisualStyleBackColor = true;
            // 
            // chlExTxtIdObiektu
            // 
            this.chlExTxtIdObiektu.AutoSize = true;
            this.chlExTxtIdObiektu.Location = new System.Drawing.Point(6, 65);
            this.chlExTxtIdObiektu.Name = "chlExTxtIdObiektu";
            this.chlExTxtIdObiektu.Size = new System.Drawing.Size(90, 17);
            this.chlExTxtIdObiektu.TabIndex = 4;
            this.chlExTxtIdObiektu.TabStop = false;
            this.chlExTxtIdObiektu.Text = "3. Id_Obiektu";
            this.tlTp.SetToolTip(this.chlExTxtIdObiektu, "Parametr SQL @id_obiektu typu numeric. Wskazuje zaznaczony obiekt(wiersz).");
            this.chlExTxtIdObiektu.UseVisualStyleBackColor = true;
            // 
            // chlExTxtIdMag
            // 
            this.chlExTxtIdMag.AutoSize = true;
            this.chlExTxtIdMag.Location = new System.Drawing.Point(6, 42);
            this.chlExTxtIdMag.Name = "chlExTxtIdMag";
            this.chlExTxtIdMag.Size = new System.Drawing.Size(102, 17);
            this.chlExTxtIdMag.TabIndex = 3;
            this.chlExTxtIdMag.TabStop = false;
            this.chlExTxtIdMag.Text = "2. Id_Magazynu";
            this.tlTp.SetToolTip(this.chlExTxtIdMag, "Parametr SQL @id_magazynu typu numeric. Wskazuje bieżący magazyn.");
            this.chlExTxtIdMag.UseVisualStyleBackColor = true;
            // 
            // chlExTxtIdFirmy
            // 
            this.chlExTxtIdFirmy.AutoSize = true;
            this.chlExTxtIdFirmy.Location = new System.Drawing.Point(7, 19);
            this.chlExTxtIdFirmy.Name = "chlExTxtIdFirmy";
            this.chlExTxtIdFirmy.Size = new System.Drawing.Size(77, 17);
            this.chlExTxtIdFirmy.TabIndex = 2;
            this.chlExTxtIdFirmy.Text = "1. Id_Firmy";
            this.tlTp.SetToolTip(this.chlExTxtIdFirmy, "Parametr SQL @id_firmy typu numeric. Wskazuje bieżącą firmę.");
            this.chlExTxtIdFirmy.UseVisualStyleBackColor = true;
            // 
            // lblSciezkaExTxt
            // 
            this.lblSciezkaExTxt.AutoSize = true;
            this.lblSciezkaExTxt.Location = new System.Drawing.Point(32, 371);
            this.lblSciezkaExTxt.Name = "lblSciezkaExTxt";
            this.lblSciezkaExTxt.Size = new System.Drawing.Size(88, 13);
            this.lblSciezkaExTxt.TabIndex = 18;
            this.lblSciezkaExTxt.Text = "Lokalizacja pliku:";
            // 
            // chkEksportDomyslny
            // 
            this.chkEksportDomyslny.AutoSize = true;
            this.chkEksportDomyslny.Checked = true;
            this.chkEksportDomyslny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEksportDomyslny.Enabled = false;
            this.chkEksportDomyslny.Location = new System.Drawing.Point(234, 78);
            this.chkEksportDomyslny.Name = "chkEksportDomyslny";
            this.chkEksportDomyslny.Size = new System.Drawing.Size(114, 17);
            this.chkEksportDomyslny.TabIndex = 17;
            this.chkEksportDomyslny.Text = "Schemat domyślny";
            this.chkEksportDomyslny.UseVisualStyleBackColor = true;
            // 
            // ExTxtBtnZapisz
            // 
            this.ExTxtBtnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExTxtBtnZapisz.Location = new System.Drawing.Point(11, 317);
            this.ExTxtBtnZapisz.Name = "ExTxtBtnZapisz";
            this.ExTxtBtnZapisz.Size = new System.Drawing.Size(112, 25);
            this.ExTxtBtnZapisz.TabIndex = 17;
            this.ExTxtBtnZapisz.Text = "&Zapisz konfigurację";
            this.ExTxtBtnZapisz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlTp.SetToolTip(this.ExTxtBtnZapisz, "Operacja zapisuje bieżące ustawienia jako konfigurację do bazy.");
            this.ExTxtBtnZapisz.UseVisualStyleBackColor = true;
            this.ExTxtBtnZapisz.Click += new System.EventHandler(this.ExTxtBtnZapisz_Click);
            // 
            // lblNazwaSchematu
            // 
            this.lblNazwaSchematu.AutoSize = true;
            this.lblNazwaSchematu.Location = new System.Drawing.Point(16, 22);
            this.lblNazwaSchematu.Name = "lblNazwaSchematu";
            this.lblNazwaSchematu.Size = new System.Drawing.Size(86, 13);
            this.lblNazwaSchematu.TabIndex = 16;
            this.lblNazwaSchematu.Text = "Nazwa schmatu:";
            // 
            // gpbEncoding
            // 
            this.gpbEncoding.Controls.Add(this.rbWindows1250);
            this.gpbEncoding.Controls.Add(this.rdbUTF8);
            this.gpbEncoding.Controls.Add(this.rdbUTF7);
            this.gpbEncoding.Controls.Add(this.rdbASCII);
            this.gpbEncoding.Controls.Add(this.rdbUnicode);
            this.gpbEncoding.Location = new System.Drawing.Point(234, 102);
            this.gpbEncoding.Name = "gpbEncoding";
            this.gpbEncoding.Size = new System.Drawing.Size(114, 129);
            this.gpbEncoding.TabIndex = 2;
            this.gpbEncoding.TabStop = false;
            this.gpbEncoding.Text = "Kodowanie";
            // 
            // rbWindows1250
            // 
            this.rbWindows1250.AutoSize = true;
            this.rbWindows1250.Location = new System.Drawing.Point(6, 101);
            this.rbWindows1250.Name = "rbWindows1250";
            this.rbWindows1250.Size = new System.Drawing.Size(96, 17);
            this.rbWindows1250.TabIndex = 13;
            this.rbWindows1250.TabStop = true;
            this.rbWindows1250.Text = "Windows-1250";
            this.rbWindows1250.UseVisualStyleBackColor = true;
            // 
            // rdbUTF8
            // 
            this.rdbUTF8.AutoSize = true;
            this.rdbUTF8.Location = new System.Drawing.Point(6, 81);
            this.rdbUTF8.Name = "rdbUTF8";
            this.rdbUTF8.Size = new System.Drawing.Size(52, 17);
            this.rdbUTF8.TabIndex = 12;
            this.rdbUTF8.Text = "UTF8";
            this.rdbUTF8.UseVisualStyleBackColor = true;
            // 
            // rdbUTF7
            // 
            this.rdbUTF7.AutoSize = true;
            this.rdbUTF7.Location = new System.Drawing.Point(6, 60);
            this.rdbUTF7.Name = "rdbUTF7";
            this.rdbUTF7.Size = new System.Drawing.Size(52, 17);
            this.rdbUTF7.TabIndex = 11;
            this.rdbUTF7.Text = "UTF7";
            this.rdbUTF7.UseVisualStyleBackColor = true;
            // 
            // rdbASCII
            // 
            this.rdbASCII.AutoSize = true;
            this.rdbASCII.Location = new System.Drawing.Point(6, 39);
            this.rdbASCII.Name = "rdbASCII";
            this.rdbASCII.Size = new System.Drawing.Size(52, 17);
            this.rdbASCII.TabIndex = 10;
            this.rdbASCII.Text = "ASCII";
            this.rdbASCII.UseVisualStyleBackColor = true;
            // 
            // rdbUnicode
            // 
            this.rdbUnicode.AutoSize = true;
            this.rdbUnicode.Checked = true;
            this.rdbUnicode.Location = new System.Drawing.Point(6, 19);
            this.rdbUnicode.Name = "rdbUnicode";
            this.rdbUnicode.Size = new System.Drawing.Size(74, 17);
            this.rdbUnicode.TabIndex = 9;
            this.rdbUnicode.TabStop = true;
            this.rdbUnicode.Text = "UNICODE";
            this.rdbUnicode.UseVisualStyleBackColor = true;
            // 
            // exNazwaSchematu
            // 
            this.exNazwaSchematu.Enabled = false;
            this.exNazwaSchematu.Location = new System.Drawing.Point(108, 19);
            this.exNazwaSchematu.Name = "exNazwaSchematu";
            this.exNazwaSchematu.Size = new System.Drawing.Size(346, 20);
            this.exNazwaSchematu.TabIndex = 1000;
            this.tlTp.SetToolTip(this.exNazwaSchematu, "Nazwa schematu");
            this.exNazwaSchematu.Visible = false;
            // 
            // exNazwaProcedury
            // 
            this.exNazwaProcedury.Location = new System.Drawing.Point(107, 46);
            this.exNazwaProcedury.Name = "exNazwaProcedury";
            this.exNazwaProcedury.Size = new System.Drawing.Size(347, 20);
            this.exNazwaProcedury.TabIndex = 0;
            this.tlTp.SetToolTip(this.exNazwaProcedury, "Nazwa procedury SQL w bazie danych.");
            // 
            // lblNazwaProcedury
            // 
            this.lblNazwaProcedury.AutoSize = true;
            this.lblNazwaProcedury.Location = new System.Drawing.Point(8, 49);
            this.lblNazwaProcedury.Name = "lblNazwaProcedury";
            this.lblNazwaProcedury.Size = new System.Drawing.Size(93, 13);
            this.lblNazwaProcedury.TabIndex = 4;
            this.lblNazwaProcedury.Text = "Nazwa procedury:";
            // 
            // gpbSeparator
            // 
            this.gpbSeparator.Controls.Add(this.txtSeparatorOtherChar);
            this.gpbSeparator.Controls.Add(this.rdbSeparatorOther);
            this.gpbSeparator.Controls.Add(this.rdbTab);
            this.gpbSeparator.Controls.Add(this.rdbSemicolon);
            this.gpbSeparator.Location = new System.Drawing.Point(354, 102);
            this.gpbSeparator.Name = "gpbSeparator";
            this.gpbSeparator.Size = new System.Drawing.Size(100, 111);
            this.gpbSeparator.TabIndex = 3;
            this.gpbSeparator.TabStop = false;
            this.gpbSeparator.Text = "Separator kol.";
            // 
            // txtSeparatorOtherChar
            // 
            this.txtSeparatorOtherChar.Location = new System.Drawing.Point(59, 82);
            this.txtSeparatorOtherChar.MaxLength = 1;
            this.txtSeparatorOtherChar.Name = "txtSeparatorOtherChar";
            this.txtSeparatorOtherChar.Size = new System.Drawing.Size(35, 20);
            this.txtSeparatorOtherChar.TabIndex = 16;
            this.txtSeparatorOtherChar.TabStop = false;
            this.tlTp.SetToolTip(this.txtSeparatorOtherChar, "Separator oddzielania kolumn.");
            this.txtSeparatorOtherChar.TextChanged += new System.EventHandler(this.txtSeparatorOtherChar_TextChanged);
            // 
            // rdbSeparatorOther
            // 
            this.rdbSeparatorOther.AutoSize = true;
            this.rdbSeparatorOther.Location = new System.Drawing.Point(6, 83);
            this.rdbSeparatorOther.Name = "rdbSeparatorOther";
            this.rdbSeparatorOther.Size = new System.Drawing.Size(48, 17);
            this.rdbSeparatorOther.TabIndex = 15;
            this.rdbSeparatorOther.Text = "Inny:";
            this.rdbSeparatorOther.UseVisualStyleBackColor = true;
            // 
            // rdbTab
            // 
            this.rdbTab.AutoSize = true;
            this.rdbTab.Location = new System.Drawing.Point(6, 51);
            this.rdbTab.Name = "rdbTab";
            this.rdbTab.Size = new System.Drawing.Size(46, 17);
            this.rdbTab.TabIndex = 14;
            this.rdbTab.Text = "TAB";
            this.rdbTab.UseVisualStyleBackColor = true;
            // 
            // rdbSemicolon
            // 
            this.rdbSemicolon.AutoSize = true;
            this.rdbSemicolon.Checked = true;
            this.rdbSemicolon.Location = new System.Drawing.Point(6, 19);
            this.rdbSemicolon.Name = "rdbSemicolon";
            this.rdbSemicolon.Size = new System.Drawing.Size(61, 17);
            this.rdbSemicolon.TabIndex = 13;
            this.rdbSemicolon.TabStop = true;
            this.rdbSemicolon.Text = "Średnik";
            this.rdbSemicolon.UseVisualStyleBackColor = true;
            // 
            // chkFirstRowColumnNames
            // 
            this.chkFirstRowColumnNames.AutoSize = true;
            this.chkFirstRowColumnNames.Checked = true;
            this.chkFirstRowColumnNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFirstRowColumnNames.Location = new System.Drawing.Point(17, 78);
            this.chkFirstRowColumnNames.Name = "chkFirstRowColumnNames";
            this.chkFirstRowColumnNames.Size = new System.Drawing.Size(208, 17);
            this.chkFirstRowColumnNames.TabIndex = 1;
            this.chkFirstRowColumnNames.Text = "Pierwszy wiersz zawiera nazwy kolumn";
            this.tlTp.SetToolTip(this.chkFirstRowColumnNames, "Znacznik określa czy nagłówki mają być zawarte w pierwszym wierszu.");
            this.chkFirstRowColumnNames.UseVisualStyleBackColor = true;
            // 
            // tpImport
            // 
            this.tpImport.BackColor = System.Drawing.Color.White;
            this.tpImport.Controls.Add(this.ImpBtnPlik);
            this.tpImport.Controls.Add(this.grpImpTxtGl);
            this.tpImport.Controls.Add(this.ImpTxtSciezkaPliku);
            this.tpImport.Location = new System.Drawing.Point(4, 22);
            this.tpImport.Name = "tpImport";
            this.tpImport.Padding = new System.Windows.Forms.Padding(3);
            this.tpImport.Size = new System.Drawing.Size(490, 432);
            this.tpImport.TabIndex = 1;
            this.tpImport.Text = "Import TXT";
            this.tlTp.SetToolTip(this.tpImport, "Operacja importu danych z TXT lub CSV.");
            // 
            // ImpBtnPlik
            // 
            this.ImpBtnPlik.BackColor = System.Drawing.Color.Transparent;
            this.ImpBtnPlik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImpBtnPlik.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ImpBtnPlik.Image = ((System.Drawing.Image)(resources.GetObject("ImpBtnPlik.Image")));
            this.ImpBtnPlik.Location = new System.Drawing.Point(75, 427);
            this.ImpBtnPlik.Name = "ImpBtnPlik";
            this.ImpBtnPlik.Size = new System.Drawing.Size(33, 29);
            this.ImpBtnPlik.TabIndex = 8;
            this.ImpBtnPlik.UseVisualStyleBackColor = false;
            this.ImpBtnPlik.Click += new System.EventHandler(this.ImpBtnPlik_Click);
            // 
            // grpImpTxtGl
            // 
            this.grpImpTxtGl.Controls.Add(this.cmbImpTxtSchemat);
            this.grpImpTxtGl.Controls.Add(this.ckbxDodIDUsrToNagTab);
            this.grpImpTxtGl.Controls.Add(this.lblSciezkaImpTxt);
            this.grpImpTxtGl.Controls.Add(this.grpImpTxtParams);
            this.grpImpTxtGl.Controls.Add(this.txtImpTxtSciezka);
            this.grpImpTxtGl.Controls.Add(this.btnPlikImpTxt);
            this.grpImpTxtGl.Controls.Add(this.grpImpTxtSepTxt);
            this.grpImpTxtGl.Controls.Add(this.lblSqlRowsLicznik);
            this.grpImpTxtGl.Controls.Add(this.chkImportDomyslny);
            this.grpImpTxtGl.Controls.Add(this.btnSave_Direct);
            this.grpImpTxtGl.Controls.Add(this.impTxtNazwaProc);
            this.grpImpTxtGl.Controls.Add(this.ckbxNaglowkiKolumn);
            this.grpImpTxtGl.Controls.Add(this.btnZapiszKonfImpTxt);
            this.grpImpTxtGl.Controls.Add(this.impTxtNazwaSchematu);
            this.grpImpTxtGl.Controls.Add(this.impLblNazwaSchematu);
            this.grpImpTxtGl.Controls.Add(this.groupBox2);
            this.grpImpTxtGl.Controls.Add(this.impLblNazwaProc);
            this.grpImpTxtGl.Controls.Add(this.groupBox1);
            this.grpImpTxtGl.Controls.Add(this.label1);
            this.grpImpTxtGl.Controls.Add(this.lblTableName);
            this.grpImpTxtGl.Controls.Add(this.txtTableName);
            this.grpImpTxtGl.Location = new System.Drawing.Point(6, 6);
            this.grpImpTxtGl.Name = "grpImpTxtGl";
            this.grpImpTxtGl.Size = new System.Drawing.Size(478, 415);
            this.grpImpTxtGl.TabIndex = 27;
            this.grpImpTxtGl.TabStop = false;
            this.grpImpTxtGl.Text = "Konfiguracja";
            // 
            // cmbImpTxtSchemat
            // 
            this.cmbImpTxtSchemat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpTxtSchemat.FormattingEnabled = true;
            this.cmbImpTxtSchemat.Location = new System.Drawing.Point(104, 15);
            this.cmbImpTxtSchemat.Name = "cmbImpTxtSchemat";
            this.cmbImpTxtSchemat.Size = new System.Drawing.Size(337, 21);
            this.cmbImpTxtSchemat.TabIndex = 34;
            this.tlTp.SetToolTip(this.cmbImpTxtSchemat, "Wybierz konfigurację modułu z listy.");
            this.cmbImpTxtSchemat.SelectedIndexChanged += new System.EventHandler(this.cmbImpTxtSchemat_SelectedIndexChanged);
            // 
            // ckbxDodIDUsrToNagTab
            // 
            this.ckbxDodIDUsrToNagTab.AutoSize = true;
            this.ckbxDodIDUsrToNagTab.Checked = true;
            this.ckbxDodIDUsrToNagTab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxDodIDUsrToNagTab.Location = new System.Drawing.Point(14, 125);
            this.ckbxDodIDUsrToNagTab.Name = "ckbxDodIDUsrToNagTab";
            this.ckbxDodIDUsrToNagTab.Size = new System.Drawing.Size(209, 17);
            this.ckbxDodIDUsrToNagTab.TabIndex = 33;
            this.ckbxDodIDUsrToNagTab.Text = "Dodaj Id_Uzytkownika do nazwy tabeli";
            this.tlTp.SetToolTip(this.ckbxDodIDUsrToNagTab, resources.GetString("ckbxDodIDUsrToNagTab.ToolTip"));
            this.ckbxDodIDUsrToNagTab.UseVisualStyleBackColor = true;
            this.ckbxDodIDUsrToNagTab.CheckedChanged += new System.EventHandler(this.ckbxDodIDUsrToNagTab_CheckedChanged);
            // 
            // lblSciezkaImpTxt
            // 
            this.lblSciezkaImpTxt.AutoSize = true;
            this.lblSciezkaImpTxt.Location = new System.Drawing.Point(31, 371);
            this.lblSciezkaImpTxt.Name = "lblSciezkaImpTxt";
            this.lblSciezkaImpTxt.Size = new System.Drawing.Size(88, 13);
            this.lblSciezkaImpTxt.TabIndex = 32;
            this.lblSciezkaImpTxt.Text = "Lokalizacja pliku:";
            // 
            // grpImpTxtParams
            // 
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtSciezka);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtIdNadrzednego);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtKontekst);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtZakresDo);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtZakresOd);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtIdUzy);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtIdObiektu);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtIdMag);
            this.grpImpTxtParams.Controls.Add(this.chlImpTxtIdFirmy);
            this.grpImpTxtParams.Location = new System.Drawing.Point(6, 147);
            this.grpImpTxtParams.Name = "grpImpTxtParams";
            this.grpImpTxtParams.Size = new System.Drawing.Size(208, 221);
            this.grpImpTxtParams.TabIndex = 3;
            this.grpImpTxtParams.TabStop = false;
            this.grpImpTxtParams.Text = "Zmienne przekazywane do modułu";
            // 
            // chlImpTxtSciezka
            // 
            this.chlImpTxtSciezka.AutoSize = true;
            this.chlImpTxtSciezka.Location = new System.Drawing.Point(6, 198);
            this.chlImpTxtSciezka.Name = "chlImpTxtSciezka";
            this.chlImpTxtSciezka.Size = new System.Drawing.Size(82, 17);
            this.chlImpTxtSciezka.TabIndex = 11;
            this.chlImpTxtSciezka.Text = "9. Ścieżka  ";
            this.chlImpTxtSciezka.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtIdNadrzednego
            // 
            this.chlImpTxtIdNadrzednego.AutoSize = true;
            this.chlImpTxtIdNadrzednego.Location = new System.Drawing.Point(6, 178);
            this.chlImpTxtIdNadrzednego.Name = "chlImpTxtIdNadrzednego";
            this.chlImpTxtIdNadrzednego.Size = new System.Drawing.Size(155, 17);
            this.chlImpTxtIdNadrzednego.TabIndex = 10;
            this.chlImpTxtIdNadrzednego.TabStop = false;
            this.chlImpTxtIdNadrzednego.Text = "8. Id_Nadrzednego obiektu";
            this.tlTp.SetToolTip(this.chlImpTxtIdNadrzednego, "Parametr SQL @id_nadrzedngo typu int. \r\nWskazuje identyfikator obiektu nadrzędneg" +
        "o (np. id faktury) użyty w programie.");
            this.chlImpTxtIdNadrzednego.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtKontekst
            // 
            this.chlImpTxtKontekst.AutoSize = true;
            this.chlImpTxtKontekst.Location = new System.Drawing.Point(6, 157);
            this.chlImpTxtKontekst.Name = "chlImpTxtKontekst";
            this.chlImpTxtKontekst.Size = new System.Drawing.Size(146, 17);
            this.chlImpTxtKontekst.TabIndex = 6;
            this.chlImpTxtKontekst.TabStop = false;
            this.chlImpTxtKontekst.Text = "7. Kod kontekstu (użycie)";
            this.tlTp.SetToolTip(this.chlImpTxtKontekst, "Parametr SQL @kod_kontekstu typu int. Wskazuje kontekst użyty w programie.");
            this.chlImpTxtKontekst.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtZakresDo
            // 
            this.chlImpTxtZakresDo.AutoSize = true;
            this.chlImpTxtZakresDo.Location = new System.Drawing.Point(6, 134);
            this.chlImpTxtZakresDo.Name = "chlImpTxtZakresDo";
            this.chlImpTxtZakresDo.Size = new System.Drawing.Size(113, 17);
            this.chlImpTxtZakresDo.TabIndex = 5;
            this.chlImpTxtZakresDo.TabStop = false;
            this.chlImpTxtZakresDo.Text = "6. Zakres daty DO";
            this.tlTp.SetToolTip(this.chlImpTxtZakresDo, "Parametr SQL @zakres_daty_do typu int. Wskazuje zakres do ustawiony w programie.");
            this.chlImpTxtZakresDo.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtZakresOd
            // 
            this.chlImpTxtZakresOd.AutoSize = true;
            this.chlImpTxtZakresOd.Location = new System.Drawing.Point(6, 111);
            this.chlImpTxtZakresOd.Name = "chlImpTxtZakresOd";
            this.chlImpTxtZakresOd.Size = new System.Drawing.Size(113, 17);
            this.chlImpTxtZakresOd.TabIndex = 4;
            this.chlImpTxtZakresOd.TabStop = false;
            this.chlImpTxtZakresOd.Text = "5. Zakres daty OD";
            this.tlTp.SetToolTip(this.chlImpTxtZakresOd, "Parametr SQL @zakres_daty_od typu int. Wskazuje zakres od ustawiony w programie.");
            this.chlImpTxtZakresOd.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtIdUzy
            // 
            this.chlImpTxtIdUzy.AutoSize = true;
            this.chlImpTxtIdUzy.Location = new System.Drawing.Point(6, 88);
            this.chlImpTxtIdUzy.Name = "chlImpTxtIdUzy";
            this.chlImpTxtIdUzy.Size = new System.Drawing.Size(114, 17);
            this.chlImpTxtIdUzy.TabIndex = 3;
            this.chlImpTxtIdUzy.TabStop = false;
            this.chlImpTxtIdUzy.Text = "4. Id_Uzytkownika";
            this.tlTp.SetToolTip(this.chlImpTxtIdUzy, "Parametr SQL @id_uzytkownika typu numeric. Wskazuje bieżącego użytkownika.");
            this.chlImpTxtIdUzy.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtIdObiektu
            // 
            this.chlImpTxtIdObiektu.AutoSize = true;
            this.chlImpTxtIdObiektu.Location = new System.Drawing.Point(6, 65);
            this.chlImpTxtIdObiektu.Name = "chlImpTxtIdObiektu";
            this.chlImpTxtIdObiektu.Size = new System.Drawing.Size(90, 17);
            this.chlImpTxtIdObiektu.TabIndex = 2;
            this.chlImpTxtIdObiektu.TabStop = false;
            this.chlImpTxtIdObiektu.Text = "3. Id_Obiektu";
            this.tlTp.SetToolTip(this.chlImpTxtIdObiektu, "Parametr SQL @id_obiektu typu numeric. Wskazuje zaznaczony obiekt(wiersz).");
            this.chlImpTxtIdObiektu.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtIdMag
            // 
            this.chlImpTxtIdMag.AutoSize = true;
            this.chlImpTxtIdMag.Location = new System.Drawing.Point(6, 42);
            this.chlImpTxtIdMag.Name = "chlImpTxtIdMag";
            this.chlImpTxtIdMag.Size = new System.Drawing.Size(102, 17);
            this.chlImpTxtIdMag.TabIndex = 1;
            this.chlImpTxtIdMag.TabStop = false;
            this.chlImpTxtIdMag.Text = "2. Id_Magazynu";
            this.tlTp.SetToolTip(this.chlImpTxtIdMag, "Parametr SQL @id_magazynu typu numeric. Wskazuje bieżący magazyn.");
            this.chlImpTxtIdMag.UseVisualStyleBackColor = true;
            // 
            // chlImpTxtIdFirmy
            // 
            this.chlImpTxtIdFirmy.AutoSize = true;
            this.chlImpTxtIdFirmy.Location = new System.Drawing.Point(6, 19);
            this.chlImpTxtIdFirmy.Name = "chlImpTxtIdFirmy";
            this.chlImpTxtIdFirmy.Size = new System.Drawing.Size(77, 17);
            this.chlImpTxtIdFirmy.TabIndex = 0;
            this.chlImpTxtIdFirmy.Text = "1. Id_Firmy";
            this.tlTp.SetToolTip(this.chlImpTxtIdFirmy, "Parametr SQL @id_firmy typu numeric. Wskazuje bieżącą firmę.");
            this.chlImpTxtIdFirmy.UseVisualStyleBackColor = true;
            // 
            // txtImpTxtSciezka
            // 
            this.txtImpTxtSciezka.Location = new System.Drawing.Point(33, 387);
            this.txtImpTxtSciezka.Name = "txtImpTxtSciezka";
            this.txtImpTxtSciezka.Size = new System.Drawing.Size(359, 20);
            this.txtImpTxtSciezka.TabIndex = 9;
            // 
            // btnPlikImpTxt
            // 
            this.btnPlikImpTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlikImpTxt.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPlikImpTxt.Image = global::EksportImport.Properties.Resources.Folder;
            this.btnPlikImpTxt.Location = new System.Drawing.Point(4, 383);
            this.btnPlikImpTxt.Name = "btnPlikImpTxt";
            this.btnPlikImpTxt.Size = new System.Drawing.Size(25, 24);
            this.btnPlikImpTxt.TabIndex = 8;
            this.tlTp.SetToolTip(this.btnPlikImpTxt, "Pozwala wybrać lokalizację pliku.");
            this.btnPlikImpTxt.UseVisualStyleBackColor = false;
            this.btnPlikImpTxt.Click += new System.EventHandler(this.btnPlikImpTxt_Click);
            // 
            // grpImpTxtSepTxt
            // 
            this.grpImpTxtSepTxt.Controls.Add(this.lblImpTxtSepTxt);
            this.grpImpTxtSepTxt.Controls.Add(this.txtImpTxtSepTxt);
            this.grpImpTxtSepTxt.Location = new System.Drawing.Point(231, 277);
            this.grpImpTxtSepTxt.Name = "grpImpTxtSepTxt";
            this.grpImpTxtSepTxt.Size = new System.Drawing.Size(210, 46);
            this.grpImpTxtSepTxt.TabIndex = 6;
            this.grpImpTxtSepTxt.TabStop = false;
            this.grpImpTxtSepTxt.Text = "Separator tekstu";
            // 
            // lblImpTxtSepTxt
            // 
            this.lblImpTxtSepTxt.AutoSize = true;
            this.lblImpTxtSepTxt.Location = new System.Drawing.Point(8, 18);
            this.lblImpTxtSepTxt.Name = "lblImpTxtSepTxt";
            this.lblImpTxtSepTxt.Size = new System.Drawing.Size(113, 13);
            this.lblImpTxtSepTxt.TabIndex = 0;
            this.lblImpTxtSepTxt.Text = "Podaj separator tekstu";
            // 
            // txtImpTxtSepTxt
            // 
            this.txtImpTxtSepTxt.Location = new System.Drawing.Point(131, 15);
            this.txtImpTxtSepTxt.Name = "txtImpTxtSepTxt";
            this.txtImpTxtSepTxt.Size = new System.Drawing.Size(55, 20);
            this.txtImpTxtSepTxt.TabIndex = 1;
            this.tlTp.SetToolTip(this.txtImpTxtSepTxt, "Separator dla tekstu np. \" dla danych w postaci: \"NazwaProduktu\".");
            // 
            // lblSqlRowsLicznik
            // 
            this.lblSqlRowsLicznik.AutoSize = true;
            this.lblSqlRowsLicznik.Location = new System.Drawing.Point(228, 328);
            this.lblSqlRowsLicznik.Name = "lblSqlRowsLicznik";
            this.lblSqlRowsLicznik.Size = new System.Drawing.Size(83, 13);
            this.lblSqlRowsLicznik.TabIndex = 30;
            this.lblSqlRowsLicznik.Text = "Zaimportowano:";
            // 
            // chkImportDomyslny
            // 
            this.chkImportDomyslny.AutoSize = true;
            this.chkImportDomyslny.Checked = true;
            this.chkImportDomyslny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImportDomyslny.Enabled = false;
            this.chkImportDomyslny.Location = new System.Drawing.Point(238, 101);
            this.chkImportDomyslny.Name = "chkImportDomyslny";
            this.chkImportDomyslny.Size = new System.Drawing.Size(114, 17);
            this.chkImportDomyslny.TabIndex = 29;
            this.chkImportDomyslny.Text = "Schemat domyślny";
            this.chkImportDomyslny.UseVisualStyleBackColor = true;
            // 
            // btnSave_Direct
            // 
            this.btnSave_Direct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave_Direct.Location = new System.Drawing.Point(398, 384);
            this.btnSave_Direct.Name = "btnSave_Direct";
            this.btnSave_Direct.Size = new System.Drawing.Size(74, 25);
            this.btnSave_Direct.TabIndex = 10;
            this.btnSave_Direct.Text = "&Importuj";
            this.tlTp.SetToolTip(this.btnSave_Direct, "Operacja wykonuje import danych.");
            this.btnSave_Direct.UseVisualStyleBackColor = true;
            this.btnSave_Direct.Click += new System.EventHandler(this.btnSave_Direct_Click);
            // 
            // impTxtNazwaProc
            // 
            this.impTxtNazwaProc.Location = new System.Drawing.Point(104, 41);
            this.impTxtNazwaProc.Name = "impTxtNazwaProc";
            this.impTxtNazwaProc.Size = new System.Drawing.Size(337, 20);
            this.impTxtNazwaProc.TabIndex = 0;
            this.tlTp.SetToolTip(this.impTxtNazwaProc, "Nazwa procedury SQL w bazie danych.");
            // 
            // ckbxNaglowkiKolumn
            // 
            this.ckbxNaglowkiKolumn.AutoSize = true;
            this.ckbxNaglowkiKolumn.Checked = true;
            this.ckbxNaglowkiKolumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxNaglowkiKolumn.Location = new System.Drawing.Point(14, 102);
            this.ckbxNaglowkiKolumn.Name = "ckbxNaglowkiKolumn";
            this.ckbxNaglowkiKolumn.Size = new System.Drawing.Size(208, 17);
            this.ckbxNaglowkiKolumn.TabIndex = 2;
            this.ckbxNaglowkiKolumn.Text = "Pierwszy wiersz zawiera nazwy kolumn";
            this.tlTp.SetToolTip(this.ckbxNaglowkiKolumn, "Znacznik określa czy nagłówki są w pierwszej linii pliku.");
            this.ckbxNaglowkiKolumn.UseVisualStyleBackColor = true;
            // 
            // btnZapiszKonfImpTxt
            // 
            this.btnZapiszKonfImpTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZapiszKonfImpTxt.Location = new System.Drawing.Point(231, 344);
            this.btnZapiszKonfImpTxt.Name = "btnZapiszKonfImpTxt";
            this.btnZapiszKonfImpTxt.Size = new System.Drawing.Size(112, 25);
            this.btnZapiszKonfImpTxt.TabIndex = 7;
            this.btnZapiszKonfImpTxt.Text = "&Zapisz konfigurację";
            this.btnZapiszKonfImpTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlTp.SetToolTip(this.btnZapiszKonfImpTxt, "Operacja zapisuje bieżące ustawienia jako konfigurację do bazy.");
            this.btnZapiszKonfImpTxt.UseVisualStyleBackColor = true;
            this.btnZapiszKonfImpTxt.Click += new System.EventHandler(this.btnZapiszKonfImpTxt_Click);
            // 
            // impTxtNazwaSchematu
            // 
            this.impTxtNazwaSchematu.Enabled = false;
            this.impTxtNazwaSchematu.Location = new System.Drawing.Point(104, 15);
            this.impTxtNazwaSchematu.Name = "impTxtNazwaSchematu";
            this.impTxtNazwaSchematu.Size = new System.Drawing.Size(337, 20);
            this.impTxtNazwaSchematu.TabIndex = 25;
            this.impTxtNazwaSchematu.Visible = false;
            // 
            // impLblNazwaSchematu
            // 
            this.impLblNazwaSchematu.AutoSize = true;
            this.impLblNazwaSchematu.Location = new System.Drawing.Point(13, 19);
            this.impLblNazwaSchematu.Name = "impLblNazwaSchematu";
            this.impLblNazwaSchematu.Size = new System.Drawing.Size(92, 13);
            this.impLblNazwaSchematu.TabIndex = 26;
            this.impLblNazwaSchematu.Text = "Nazwa schematu:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.impTxtSeparator);
            this.groupBox2.Controls.Add(this.rdbInny);
            this.groupBox2.Controls.Add(this.rdbTabulator);
            this.groupBox2.Controls.Add(this.rdbSrednik);
            this.groupBox2.Location = new System.Drawing.Point(348, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(93, 111);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Separator kol.";
            // 
            // impTxtSeparator
            // 
            this.impTxtSeparator.Location = new System.Drawing.Point(52, 82);
            this.impTxtSeparator.MaxLength = 1;
            this.impTxtSeparator.Name = "impTxtSeparator";
            this.impTxtSeparator.Size = new System.Drawing.Size(35, 20);
            this.impTxtSeparator.TabIndex = 3;
            this.impTxtSeparator.TabStop = false;
            this.tlTp.SetToolTip(this.impTxtSeparator, "Separator oddzielania kolumn.");
            this.impTxtSeparator.TextChanged += new System.EventHandler(this.ZmianaTekstuSepImp);
            // 
            // rdbInny
            // 
            this.rdbInny.AutoSize = true;
            this.rdbInny.Location = new System.Drawing.Point(6, 83);
            this.rdbInny.Name = "rdbInny";
            this.rdbInny.Size = new System.Drawing.Size(48, 17);
            this.rdbInny.TabIndex = 2;
            this.rdbInny.Text = "Inny:";
            this.rdbInny.UseVisualStyleBackColor = true;
            // 
            // rdbTabulator
            // 
            this.rdbTabulator.AutoSize = true;
            this.rdbTabulator.Location = new System.Drawing.Point(6, 51);
            this.rdbTabulator.Name = "rdbTabulator";
            this.rdbTabulator.Size = new System.Drawing.Size(46, 17);
            this.rdbTabulator.TabIndex = 1;
            this.rdbTabulator.Text = "TAB";
            this.rdbTabulator.UseVisualStyleBackColor = true;
            // 
            // rdbSrednik
            // 
            this.rdbSrednik.AutoSize = true;
            this.rdbSrednik.Checked = true;
            this.rdbSrednik.Location = new System.Drawing.Point(6, 19);
            this.rdbSrednik.Name = "rdbSrednik";
            this.rdbSrednik.Size = new System.Drawing.Size(61, 17);
            this.rdbSrednik.TabIndex = 0;
            this.rdbSrednik.TabStop = true;
            this.rdbSrednik.Text = "Średnik";
            this.rdbSrednik.UseVisualStyleBackColor = true;
            // 
            // impLblNazwaProc
            // 
            this.impLblNazwaProc.AutoSize = true;
            this.impLblNazwaProc.Location = new System.Drawing.Point(12, 44);
            this.impLblNazwaProc.Name = "impLblNazwaProc";
            this.impLblNazwaProc.Size = new System.Drawing.Size(93, 13);
            this.impLblNazwaProc.TabIndex = 11;
            this.impLblNazwaProc.Text = "Nazwa procedury:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbWin1250);
            this.groupBox1.Controls.Add(this.rdcp852);
            this.groupBox1.Controls.Add(this.rdbIUtf8);
            this.groupBox1.Controls.Add(this.rdbIAnsi);
            this.groupBox1.Controls.Add(this.rdbIIso88592);
            this.groupBox1.Location = new System.Drawing.Point(231, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(111, 124);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kodowanie";
            // 
            // rbWin1250
            // 
            this.rbWin1250.AutoSize = true;
            this.rbWin1250.Location = new System.Drawing.Point(6, 102);
            this.rbWin1250.Name = "rbWin1250";
            this.rbWin1250.Size = new System.Drawing.Size(96, 17);
            this.rbWin1250.TabIndex = 4;
            this.rbWin1250.Text = "Windows-1250";
            this.rbWin1250.UseVisualStyleBackColor = true;
            // 
            // rdcp852
            // 
            this.rdcp852.AutoSize = true;
            this.rdcp852.Location = new System.Drawing.Point(6, 82);
            this.rdcp852.Name = "rdcp852";
            this.rdcp852.Size = new System.Drawing.Size(60, 17);
            this.rdcp852.TabIndex = 3;
            this.rdcp852.Text = "CP-852";
            this.rdcp852.UseVisualStyleBackColor = true;
            // 
            // rdbIUtf8
            // 
            this.rdbIUtf8.AutoSize = true;
            this.rdbIUtf8.Location = new System.Drawing.Point(6, 62);
            this.rdbIUtf8.Name = "rdbIUtf8";
            this.rdbIUtf8.Size = new System.Drawing.Size(52, 17);
            this.rdbIUtf8.TabIndex = 2;
            this.rdbIUtf8.Text = "UTF8";
            this.rdbIUtf8.UseVisualStyleBackColor = true;
            // 
            // rdbIAnsi
            // 
            this.rdbIAnsi.AutoSize = true;
            this.rdbIAnsi.Location = new System.Drawing.Point(6, 41);
            this.rdbIAnsi.Name = "rdbIAnsi";
            this.rdbIAnsi.Size = new System.Drawing.Size(50, 17);
            this.rdbIAnsi.TabIndex = 1;
            this.rdbIAnsi.Text = "ANSI";
            this.rdbIAnsi.UseVisualStyleBackColor = true;
            // 
            // rdbIIso88592
            // 
            this.rdbIIso88592.AutoSize = true;
            this.rdbIIso88592.Checked = true;
            this.rdbIIso88592.Location = new System.Drawing.Point(6, 19);
            this.rdbIIso88592.Name = "rdbIIso88592";
            this.rdbIIso88592.Size = new System.Drawing.Size(79, 17);
            this.rdbIIso88592.TabIndex = 0;
            this.rdbIIso88592.TabStop = true;
            this.rdbIIso88592.Text = "ISO-8859-2";
            this.rdbIIso88592.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "MAGEXT_IMP_";
            // 
            // lblTableName
            // 
            this.lblTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(34, 62);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(71, 13);
            this.lblTableName.TabIndex = 22;
            this.lblTableName.Text = "Nazwa tabeli:";
            // 
            // txtTableName
            // 
            this.txtTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTableName.Location = new System.Drawing.Point(104, 78);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(337, 20);
            this.txtTableName.TabIndex = 1;
            // 
            // ImpTxtSciezkaPliku
            // 
            this.ImpTxtSciezkaPliku.Location = new System.Drawing.Point(114, 432);
            this.ImpTxtSciezkaPliku.Name = "ImpTxtSciezkaPliku";
            this.ImpTxtSciezkaPliku.Size = new System.Drawing.Size(216, 20);
            this.ImpTxtSciezkaPliku.TabIndex = 12;
            this.ImpTxtSciezkaPliku.TextChanged += new System.EventHandler(this.ImpTxtSciezkaPliku_TextChanged);
            // 
            // tpEksportXml
            // 
            this.tpEksportXml.Controls.Add(this.grpExXmlGl);
            this.tpEksportXml.Location = new System.Drawing.Point(4, 22);
            this.tpEksportXml.Name = "tpEksportXml";
            this.tpEksportXml.Padding = new System.Windows.Forms.Padding(3);
            this.tpEksportXml.Size = new System.Drawing.Size(490, 432);
            this.tpEksportXml.TabIndex = 2;
            this.tpEksportXml.Text = "Eksport XML";
            this.tlTp.SetToolTip(this.tpEksportXml, "Operacja eksportu danych do XML.");
            this.tpEksportXml.UseVisualStyleBackColor = true;
            // 
            // grpExXmlGl
            // 
            this.grpExXmlGl.Controls.Add(this.btViewXML);
            this.grpExXmlGl.Controls.Add(this.gbEmailXml);
            this.grpExXmlGl.Controls.Add(this.label2);
            this.grpExXmlGl.Controls.Add(this.cmbExXmlSchemat);
            this.grpExXmlGl.Controls.Add(this.grpKodowanieXML);
            this.grpExXmlGl.Controls.Add(this.grpExXmlParams);
            this.grpExXmlGl.Controls.Add(this.btnZapiszKonfExXml);
            this.grpExXmlGl.Controls.Add(this.btnEksportXml);
            this.grpExXmlGl.Controls.Add(this.lblSciezkaExXml);
            this.grpExXmlGl.Controls.Add(this.btnPlikExXml);
            this.grpExXmlGl.Controls.Add(this.lblExXmlProc);
            this.grpExXmlGl.Controls.Add(this.txtExXmlProc);
            this.grpExXmlGl.Controls.Add(this.txtExXmlSciezka);
            this.grpExXmlGl.Location = new System.Drawing.Point(6, 6);
            this.grpExXmlGl.Name = "grpExXmlGl";
            this.grpExXmlGl.Size = new System.Drawing.Size(481, 415);
            this.grpExXmlGl.TabIndex = 0;
            this.grpExXmlGl.TabStop = false;
            this.grpExXmlGl.Text = "Konfiguracja";
            // 
            // btViewXML
            // 
            this.btViewXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btViewXML.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btViewXML.Image = global::EksportImport.Properties.Resources.lupa;
            this.btViewXML.Location = new System.Drawing.Point(445, 381);
            this.btViewXML.Name = "btViewXML";
            this.btViewXML.Size = new System.Drawing.Size(25, 24);
            this.btViewXML.TabIndex = 1005;
            this.tlTp.SetToolTip(this.btViewXML, "Pozwala wybrać lokalizację pliku.");
            this.btViewXML.UseVisualStyleBackColor = false;
            this.btViewXML.Visible = false;
            this.btViewXML.Click += new System.EventHandler(this.btViewXML_Click);
            // 
            // gbEmailXml
            // 
            this.gbEmailXml.Controls.Add(this.lbXmlAdresDo);
            this.gbEmailXml.Controls.Add(this.btnKonfiguracjaSrvXml);
            this.gbEmailXml.Controls.Add(this.chkXmlWyslijEmail);
            this.gbEmailXml.Controls.Add(this.groupBox3);
            this.gbEmailXml.Controls.Add(this.txtAdresDoXml);
            this.gbEmailXml.Location = new System.Drawing.Point(234, 175);
            this.gbEmailXml.Name = "gbEmailXml";
            this.gbEmailXml.Size = new System.Drawing.Size(238, 151);
            this.gbEmailXml.TabIndex = 1004;
            this.gbEmailXml.TabStop = false;
            this.gbEmailXml.Text = "E-mail / FTP";
            // 
            // lbXmlAdresDo
            // 
            this.lbXmlAdresDo.AutoSize = true;
            this.lbXmlAdresDo.Location = new System.Drawing.Point(8, 95);
            this.lbXmlAdresDo.Name = "lbXmlAdresDo";
            this.lbXmlAdresDo.Size = new System.Drawing.Size(81, 13);
            this.lbXmlAdresDo.TabIndex = 1008;
            this.lbXmlAdresDo.Text = "E-mail odbiorcy:";
            // 
            // btnKonfiguracjaSrvXml
            // 
            this.btnKonfiguracjaSrvXml.Location = new System.Drawing.Point(144, 48);
            this.btnKonfiguracjaSrvXml.Name = "btnKonfiguracjaSrvXml";
            this.btnKonfiguracjaSrvXml.Size = new System.Drawing.Size(81, 25);
            this.btnKonfiguracjaSrvXml.TabIndex = 1005;
            this.btnKonfiguracjaSrvXml.Text = "Konfiguracja";
            this.btnKonfiguracjaSrvXml.UseVisualStyleBackColor = true;
            this.btnKonfiguracjaSrvXml.Click += new System.EventHandler(this.btnKonfiguracjaSrvXml_Click);
            // 
            // chkXmlWyslijEmail
            // 
            this.chkXmlWyslijEmail.AutoSize = true;
            this.chkXmlWyslijEmail.Location = new System.Drawing.Point(8, 19);
            this.chkXmlWyslijEmail.Name = "chkXmlWyslijEmail";
            this.chkXmlWyslijEmail.Size = new System.Drawing.Size(117, 17);
            this.chkXmlWyslijEmail.TabIndex = 1003;
            this.chkXmlWyslijEmail.Text = "Wyślij po eksporcie";
            this.chkXmlWyslijEmail.UseVisualStyleBackColor = true;
            this.chkXmlWyslijEmail.CheckedChanged += new System.EventHandler(this.chkXmlWyslijEmail_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbXmlFtp);
            this.groupBox3.Controls.Add(this.rdbXmlEmail);
            this.groupBox3.Location = new System.Drawing.Point(8, 42);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(112, 31);
            this.groupBox3.TabIndex = 1007;
            this.groupBox3.TabStop = false;
            // 
            // rdbXmlFtp
            // 
            this.rdbXmlFtp.AutoSize = true;
            this.rdbXmlFtp.Enabled = false;
            this.rdbXmlFtp.Location = new System.Drawing.Point(65, 10);
            this.rdbXmlFtp.Name = "rdbXmlFtp";
            this.rdbXmlFtp.Size = new System.Drawing.Size(45, 17);
            this.rdbXmlFtp.TabIndex = 1;
            this.rdbXmlFtp.Text = "FTP";
            this.rdbXmlFtp.UseVisualStyleBackColor = true;
            // 
            // rdbXmlEmail
            // 
            this.rdbXmlEmail.AutoSize = true;
            this.rdbXmlEmail.Checked = true;
            this.rdbXmlEmail.Enabled = false;
            this.rdbXmlEmail.Location = new System.Drawing.Point(6, 10);
            this.rdbXmlEmail.Name = "rdbXmlEmail";
            this.rdbXmlEmail.Size = new System.Drawing.Size(53, 17);
            this.rdbXmlEmail.TabIndex = 0;
            this.rdbXmlEmail.TabStop = true;
            this.rdbXmlEmail.Text = "E-mail";
            this.rdbXmlEmail.UseVisualStyleBackColor = true;
            this.rdbXmlEmail.CheckedChanged += new System.EventHandler(this.rdbXmlEmail_CheckedChanged);
            // 
            // txtAdresDoXml
            // 
            this.txtAdresDoXml.Enabled = false;
            this.txtAdresDoXml.Location = new System.Drawing.Point(6, 114);
            this.txtAdresDoXml.Name = "txtAdresDoXml";
            this.txtAdresDoXml.Size = new System.Drawing.Size(225, 20);
            this.txtAdresDoXml.TabIndex = 1004;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nazwa schematu:";
            // 
            // cmbExXmlSchemat
            // 
            this.cmbExXmlSchemat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExXmlSchemat.FormattingEnabled = true;
            this.cmbExXmlSchemat.Location = new System.Drawing.Point(99, 19);
            this.cmbExXmlSchemat.Name = "cmbExXmlSchemat";
            this.cmbExXmlSchemat.Size = new System.Drawing.Size(373, 21);
            this.cmbExXmlSchemat.TabIndex = 2;
            this.tlTp.SetToolTip(this.cmbExXmlSchemat, "Wybierz konfigurację modułu z listy.");
            this.cmbExXmlSchemat.SelectedIndexChanged += new System.EventHandler(this.cmbExXmlSchemat_SelectedIndexChanged);
            // 
            // grpKodowanieXML
            // 
            this.grpKodowanieXML.Controls.Add(this.cmbListaKodowania);
            this.grpKodowanieXML.Controls.Add(this.ckbUzywajKodowania);
            this.grpKodowanieXML.Location = new System.Drawing.Point(234, 84);
            this.grpKodowanieXML.Name = "grpKodowanieXML";
            this.grpKodowanieXML.Size = new System.Drawing.Size(238, 85);
            this.grpKodowanieXML.TabIndex = 6;
            this.grpKodowanieXML.TabStop = false;
            this.grpKodowanieXML.Text = "Kodowanie pliku XML";
            // 
            // cmbListaKodowania
            // 
            this.cmbListaKodowania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListaKodowania.FormattingEnabled = true;
            this.cmbListaKodowania.Items.AddRange(new object[] {
            "UTF-8",
            "windows-1250",
            "windows-1252",
            "iso-8859-1",
            "iso-8859-2"});
            this.cmbListaKodowania.Location = new System.Drawing.Point(7, 44);
            this.cmbListaKodowania.Name = "cmbListaKodowania";
            this.cmbListaKodowania.Size = new System.Drawing.Size(206, 21);
            this.cmbListaKodowania.TabIndex = 1;
            this.cmbListaKodowania.SelectedIndexChanged += new System.EventHandler(this.cmbListaKodowania_SelectedIndexChanged);
            // 
            // ckbUzywajKodowania
            // 
            this.ckbUzywajKodowania.AutoSize = true;
            this.ckbUzywajKodowania.Checked = true;
            this.ckbUzywajKodowania.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUzywajKodowania.Location = new System.Drawing.Point(7, 20);
            this.ckbUzywajKodowania.Name = "ckbUzywajKodowania";
            this.ckbUzywajKodowania.Size = new System.Drawing.Size(135, 17);
            this.ckbUzywajKodowania.TabIndex = 0;
            this.ckbUzywajKodowania.Text = "Stosuj kodowanie XML";
            this.ckbUzywajKodowania.UseVisualStyleBackColor = true;
            // 
            // grpExXmlParams
            // 
            this.grpExXmlParams.Controls.Add(this.chlExXmlIdNadrzednego);
            this.grpExXmlParams.Controls.Add(this.chlExXmlKontekst);
            this.grpExXmlParams.Controls.Add(this.chlExXmlZakresDo);
            this.grpExXmlParams.Controls.Add(this.chlExXmlZakresOd);
            this.grpExXmlParams.Controls.Add(this.chlExXmlIdUzy);
            this.grpExXmlParams.Controls.Add(this.chlExXmlIdObiektu);
            this.grpExXmlParams.Controls.Add(this.chlExXmlIdMag);
            this.grpExXmlParams.Controls.Add(this.chlExXmlIdFirmy);
            this.grpExXmlParams.Location = new System.Drawing.Point(9, 84);
            this.grpExXmlParams.Name = "grpExXmlParams";
            this.grpExXmlParams.Size = new System.Drawing.Size(219, 242);
            this.grpExXmlParams.TabIndex = 1;
            this.grpExXmlParams.TabStop = false;
            this.grpExXmlParams.Text = "Zmienne przekazywane do modułu";
            // 
            // chlExXmlIdNadrzednego
            // 
            this.chlExXmlIdNadrzednego.AutoSize = true;
            this.chlExXmlIdNadrzednego.Location = new System.Drawing.Point(8, 179);
            this.chlExXmlIdNadrzednego.Name = "chlExXmlIdNadrzednego";
            this.chlExXmlIdNadrzednego.Size = new System.Drawing.Size(155, 17);
            this.chlExXmlIdNadrzednego.TabIndex = 11;
            this.chlExXmlIdNadrzednego.TabStop = false;
            this.chlExXmlIdNadrzednego.Text = "8. Id_Nadrzednego obiektu";
            this.tlTp.SetToolTip(this.chlExXmlIdNadrzednego, "Parametr SQL @id_nadrzedngo typu int. \r\nWskazuje identyfikator obiektu nadrzędneg" +
        "o (np. id faktury) użyty w programie.");
            this.chlExXmlIdNadrzednego.UseVisualStyleBackColor = true;
            // 
            // chlExXmlKontekst
            // 
            this.chlExXmlKontekst.Location = new System.Drawing.Point(8, 156);
            this.chlExXmlKontekst.Name = "chlExXmlKontekst";
            this.chlExXmlKontekst.Size = new System.Drawing.Size(146, 17);
            this.chlExXmlKontekst.TabIndex = 6;
            this.chlExXmlKontekst.TabStop = false;
            this.chlExXmlKontekst.Text = "7. Kod kontekstu (użycie)";
            this.tlTp.SetToolTip(this.chlExXmlKontekst, "Parametr SQL @kod_kontekstu typu int. Wskazuje kontekst użyty w programie.");
            this.chlExXmlKontekst.UseVisualStyleBackColor = true;
            // 
            // chlExXmlZakresDo
            // 
            this.chlExXmlZakresDo.Location = new System.Drawing.Point(8, 133);
            this.chlExXmlZakresDo.Name = "chlExXmlZakresDo";
            this.chlExXmlZakresDo.Size = new System.Drawing.Size(113, 17);
            this.chlExXmlZakresDo.TabIndex = 5;
            this.chlExXmlZakresDo.TabStop = false;
            this.chlExXmlZakresDo.Text = "6. Zakres daty DO";
            this.tlTp.SetToolTip(this.chlExXmlZakresDo, "Parametr SQL @zakres_daty_do typu int. Wskazuje zakres do ustawiony w programie.");
            this.chlExXmlZakresDo.UseVisualStyleBackColor = true;
            // 
            // chlExXmlZakresOd
            // 
            this.chlExXmlZakresOd.Location = new System.Drawing.Point(8, 110);
            this.chlExXmlZakresOd.Name = "chlExXmlZakresOd";
            this.chlExXmlZakresOd.Size = new System.Drawing.Size(113, 17);
            this.chlExXmlZakresOd.TabIndex = 4;
            this.chlExXmlZakresOd.TabStop = false;
            this.chlExXmlZakresOd.Text = "5. Zakres daty OD";
            this.tlTp.SetToolTip(this.chlExXmlZakresOd, "Parametr SQL @zakres_daty_od typu int. Wskazuje zakres od ustawiony w programie.");
            this.chlExXmlZakresOd.UseVisualStyleBackColor = true;
            // 
            // chlExXmlIdUzy
            // 
            this.chlExXmlIdUzy.Location = new System.Drawing.Point(7, 89);
            this.chlExXmlIdUzy.Name = "chlExXmlIdUzy";
            this.chlExXmlIdUzy.Size = new System.Drawing.Size(114, 17);
            this.chlExXmlIdUzy.TabIndex = 3;
            this.chlExXmlIdUzy.TabStop = false;
            this.chlExXmlIdUzy.Tag = "";
            this.chlExXmlIdUzy.Text = "4. Id_Uzytkownika";
            this.tlTp.SetToolTip(this.chlExXmlIdUzy, "Parametr SQL @id_uzytkownika typu numeric. Wskazuje bieżącego użytkownika.");
            this.chlExXmlIdUzy.UseVisualStyleBackColor = true;
            // 
            // chlExXmlIdObiektu
            // 
            this.chlExXmlIdObiektu.Location = new System.Drawing.Point(6, 66);
            this.chlExXmlIdObiektu.Name = "chlExXmlIdObiektu";
            this.chlExXmlIdObiektu.Size = new System.Drawing.Size(90, 17);
            this.chlExXmlIdObiektu.TabIndex = 2;
            this.chlExXmlIdObiektu.TabStop = false;
            this.chlExXmlIdObiektu.Text = "3. Id_Obiektu";
            this.tlTp.SetToolTip(this.chlExXmlIdObiektu, "Parametr SQL @id_obiektu typu numeric. Wskazuje zaznaczony obiekt(wiersz).");
            this.chlExXmlIdObiektu.UseVisualStyleBackColor = true;
            // 
            // chlExXmlIdMag
            // 
            this.chlExXmlIdMag.Location = new System.Drawing.Point(6, 43);
            this.chlExXmlIdMag.Name = "chlExXmlIdMag";
            this.chlExXmlIdMag.Size = new System.Drawing.Size(102, 17);
            this.chlExXmlIdMag.TabIndex = 1;
            this.chlExXmlIdMag.TabStop = false;
            this.chlExXmlIdMag.Text = "2. Id_Magazynu";
            this.tlTp.SetToolTip(this.chlExXmlIdMag, "Parametr SQL @id_magazynu typu numeric. Wskazuje bieżący magazyn.");
            this.chlExXmlIdMag.UseVisualStyleBackColor = true;
            // 
            // chlExXmlIdFirmy
            // 
            this.chlExXmlIdFirmy.AutoSize = true;
            this.chlExXmlIdFirmy.Cursor = System.Windows.Forms.Cursors.Default;
            this.chlExXmlIdFirmy.Location = new System.Drawing.Point(7, 20);
            this.chlExXmlIdFirmy.Name = "chlExXmlIdFirmy";
            this.chlExXmlIdFirmy.Size = new System.Drawing.Size(77, 17);
            this.chlExXmlIdFirmy.TabIndex = 0;
            this.chlExXmlIdFirmy.Text = "1. Id_Firmy";
            this.tlTp.SetToolTip(this.chlExXmlIdFirmy, "Parametr SQL @id_firmy typu numeric. Wskazuje bieżącą firmę.");
            this.chlExXmlIdFirmy.UseVisualStyleBackColor = true;
            // 
            // btnZapiszKonfExXml
            // 
            this.btnZapiszKonfExXml.Location = new System.Drawing.Point(9, 332);
            this.btnZapiszKonfExXml.Name = "btnZapiszKonfExXml";
            this.btnZapiszKonfExXml.Size = new System.Drawing.Size(112, 25);
            this.btnZapiszKonfExXml.TabIndex = 2;
            this.btnZapiszKonfExXml.Text = "&Zapisz konfigurację";
            this.tlTp.SetToolTip(this.btnZapiszKonfExXml, "Operacja zapisuje bieżące ustawienia jako konfigurację do bazy.");
            this.btnZapiszKonfExXml.UseVisualStyleBackColor = true;
            this.btnZapiszKonfExXml.Click += new System.EventHandler(this.btnZapiszKonfExXml_Click);
            // 
            // btnEksportXml
            // 
            this.btnEksportXml.Location = new System.Drawing.Point(365, 383);
            this.btnEksportXml.Name = "btnEksportXml";
            this.btnEksportXml.Size = new System.Drawing.Size(74, 25);
            this.btnEksportXml.TabIndex = 5;
            this.btnEksportXml.Text = "&Eksportuj";
            this.tlTp.SetToolTip(this.btnEksportXml, "Operacja wykonuje eksport danych.");
            this.btnEksportXml.UseVisualStyleBackColor = true;
            this.btnEksportXml.Click += new System.EventHandler(this.btnEksportXml_Click);
            // 
            // lblSciezkaExXml
            // 
            this.lblSciezkaExXml.AutoSize = true;
            this.lblSciezkaExXml.Location = new System.Drawing.Point(33, 372);
            this.lblSciezkaExXml.Name = "lblSciezkaExXml";
            this.lblSciezkaExXml.Size = new System.Drawing.Size(88, 13);
            this.lblSciezkaExXml.TabIndex = 4;
            this.lblSciezkaExXml.Text = "Lokalizacja pliku:";
            // 
            // btnPlikExXml
            // 
            this.btnPlikExXml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlikExXml.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPlikExXml.Image = global::EksportImport.Properties.Resources.Folder;
            this.btnPlikExXml.Location = new System.Drawing.Point(4, 383);
            this.btnPlikExXml.Name = "btnPlikExXml";
            this.btnPlikExXml.Size = new System.Drawing.Size(25, 24);
            this.btnPlikExXml.TabIndex = 3;
            this.tlTp.SetToolTip(this.btnPlikExXml, "Pozwala wybrać lokalizację pliku.");
            this.btnPlikExXml.UseVisualStyleBackColor = false;
            this.btnPlikExXml.Click += new System.EventHandler(this.btnPlikExXml_Click);
            // 
            // lblExXmlProc
            // 
            this.lblExXmlProc.AutoSize = true;
            this.lblExXmlProc.Location = new System.Drawing.Point(5, 49);
            this.lblExXmlProc.Name = "lblExXmlProc";
            this.lblExXmlProc.Size = new System.Drawing.Size(93, 13);
            this.lblExXmlProc.TabIndex = 2;
            this.lblExXmlProc.Text = "Nazwa procedury:";
            // 
            // txtExXmlProc
            // 
            this.txtExXmlProc.Location = new System.Drawing.Point(99, 46);
            this.txtExXmlProc.Name = "txtExXmlProc";
            this.txtExXmlProc.Size = new System.Drawing.Size(373, 20);
            this.txtExXmlProc.TabIndex = 0;
            this.tlTp.SetToolTip(this.txtExXmlProc, "Nazwa procedury SQL w bazie danych.");
            // 
            // txtExXmlSciezka
            // 
            this.txtExXmlSciezka.Location = new System.Drawing.Point(35, 386);
            this.txtExXmlSciezka.Name = "txtExXmlSciezka";
            this.txtExXmlSciezka.Size = new System.Drawing.Size(324, 20);
            this.txtExXmlSciezka.TabIndex = 4;
            // 
            // tpImportXml
            // 
            this.tpImportXml.Controls.Add(this.grpImpXmlGl);
            this.tpImportXml.Location = new System.Drawing.Point(4, 22);
            this.tpImportXml.Name = "tpImportXml";
            this.tpImportXml.Padding = new System.Windows.Forms.Padding(3);
            this.tpImportXml.Size = new System.Drawing.Size(490, 432);
            this.tpImportXml.TabIndex = 3;
            this.tpImportXml.Text = "Import XML";
            this.tlTp.SetToolTip(this.tpImportXml, "Operacja importu danych z XML.");
            this.tpImportXml.UseVisualStyleBackColor = true;
            // 
            // grpImpXmlGl
            // 
            this.grpImpXmlGl.Controls.Add(this.label3);
            this.grpImpXmlGl.Controls.Add(this.cmbImpXmlSchemat);
            this.grpImpXmlGl.Controls.Add(this.grpImpXmlParams);
            this.grpImpXmlGl.Controls.Add(this.btnZapiszKonfImpXml);
            this.grpImpXmlGl.Controls.Add(this.btnImportXml);
            this.grpImpXmlGl.Controls.Add(this.lblSciezkaImpXml);
            this.grpImpXmlGl.Controls.Add(this.btnPlikImpXml);
            this.grpImpXmlGl.Controls.Add(this.lblImpXmlProc);
            this.grpImpXmlGl.Controls.Add(this.txtImpXmlProc);
            this.grpImpXmlGl.Controls.Add(this.txtImpXmlSciezka);
            this.grpImpXmlGl.Location = new System.Drawing.Point(6, 6);
            this.grpImpXmlGl.Name = "grpImpXmlGl";
            this.grpImpXmlGl.Size = new System.Drawing.Size(481, 414);
            this.grpImpXmlGl.TabIndex = 0;
            this.grpImpXmlGl.TabStop = false;
            this.grpImpXmlGl.Text = "Konfiguracja";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Nazwa schematu:";
            // 
            // cmbImpXmlSchemat
            // 
            this.cmbImpXmlSchemat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpXmlSchemat.FormattingEnabled = true;
            this.cmbImpXmlSchemat.Location = new System.Drawing.Point(103, 19);
            this.cmbImpXmlSchemat.Name = "cmbImpXmlSchemat";
            this.cmbImpXmlSchemat.Size = new System.Drawing.Size(368, 21);
            this.cmbImpXmlSchemat.TabIndex = 6;
            this.tlTp.SetToolTip(this.cmbImpXmlSchemat, "Wybierz konfigurację modułu z listy.");
            this.cmbImpXmlSchemat.SelectedIndexChanged += new System.EventHandler(this.cmbImpXmlSchemat_SelectedIndexChanged);
            // 
            // grpImpXmlParams
            // 
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlSciezka);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlIdNadrzednego);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlKontekst);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlZakresDo);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlZakresOd);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlIdUzy);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlIdObiektu);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlIdMag);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmlIdFirmy);
            this.grpImpXmlParams.Controls.Add(this.chlImpXmData);
            this.grpImpXmlParams.Location = new System.Drawing.Point(8, 79);
            this.grpImpXmlParams.Name = "grpImpXmlParams";
            this.grpImpXmlParams.Size = new System.Drawing.Size(467, 151);
            this.grpImpXmlParams.TabIndex = 1;
            this.grpImpXmlParams.TabStop = false;
            this.grpImpXmlParams.Text = "Zmienne przekazywane do modułu";
            // 
            // chlImpXmlSciezka
            // 
            this.chlImpXmlSciezka.AutoSize = true;
            this.chlImpXmlSciezka.Location = new System.Drawing.Point(165, 112);
            this.chlImpXmlSciezka.Name = "chlImpXmlSciezka";
            this.chlImpXmlSciezka.Size = new System.Drawing.Size(76, 17);
            this.chlImpXmlSciezka.TabIndex = 13;
            this.chlImpXmlSciezka.Text = "9. Ścieżka";
            this.chlImpXmlSciezka.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlIdNadrzednego
            // 
            this.chlImpXmlIdNadrzednego.AutoSize = true;
            this.chlImpXmlIdNadrzednego.Location = new System.Drawing.Point(165, 88);
            this.chlImpXmlIdNadrzednego.Name = "chlImpXmlIdNadrzednego";
            this.chlImpXmlIdNadrzednego.Size = new System.Drawing.Size(155, 17);
            this.chlImpXmlIdNadrzednego.TabIndex = 12;
            this.chlImpXmlIdNadrzednego.TabStop = false;
            this.chlImpXmlIdNadrzednego.Text = "8. Id_Nadrzednego obiektu";
            this.tlTp.SetToolTip(this.chlImpXmlIdNadrzednego, "Parametr SQL @id_nadrzedngo typu int. \r\nWskazuje identyfikator obiektu nadrzędneg" +
        "o (np. id faktury) użyty w programie.");
            this.chlImpXmlIdNadrzednego.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlKontekst
            // 
            this.chlImpXmlKontekst.AutoSize = true;
            this.chlImpXmlKontekst.Location = new System.Drawing.Point(165, 65);
            this.chlImpXmlKontekst.Name = "chlImpXmlKontekst";
            this.chlImpXmlKontekst.Size = new System.Drawing.Size(146, 17);
            this.chlImpXmlKontekst.TabIndex = 7;
            this.chlImpXmlKontekst.TabStop = false;
            this.chlImpXmlKontekst.Text = "7. Kod kontekstu (użycie)";
            this.tlTp.SetToolTip(this.chlImpXmlKontekst, "Parametr SQL @kod_kontekstu typu int. Wskazuje kontekst użyty w programie.");
            this.chlImpXmlKontekst.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlZakresDo
            // 
            this.chlImpXmlZakresDo.AutoSize = true;
            this.chlImpXmlZakresDo.Location = new System.Drawing.Point(165, 42);
            this.chlImpXmlZakresDo.Name = "chlImpXmlZakresDo";
            this.chlImpXmlZakresDo.Size = new System.Drawing.Size(113, 17);
            this.chlImpXmlZakresDo.TabIndex = 6;
            this.chlImpXmlZakresDo.TabStop = false;
            this.chlImpXmlZakresDo.Text = "6. Zakres daty DO";
            this.tlTp.SetToolTip(this.chlImpXmlZakresDo, "Parametr SQL @zakres_daty_do typu int. Wskazuje zakres do ustawiony w programie.");
            this.chlImpXmlZakresDo.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlZakresOd
            // 
            this.chlImpXmlZakresOd.AutoSize = true;
            this.chlImpXmlZakresOd.Location = new System.Drawing.Point(165, 19);
            this.chlImpXmlZakresOd.Name = "chlImpXmlZakresOd";
            this.chlImpXmlZakresOd.Size = new System.Drawing.Size(113, 17);
            this.chlImpXmlZakresOd.TabIndex = 5;
            this.chlImpXmlZakresOd.TabStop = false;
            this.chlImpXmlZakresOd.Text = "5. Zakres daty OD";
            this.tlTp.SetToolTip(this.chlImpXmlZakresOd, "Parametr SQL @zakres_daty_od typu int. Wskazuje zakres od ustawiony w programie.");
            this.chlImpXmlZakresOd.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlIdUzy
            // 
            this.chlImpXmlIdUzy.AutoSize = true;
            this.chlImpXmlIdUzy.Location = new System.Drawing.Point(6, 112);
            this.chlImpXmlIdUzy.Name = "chlImpXmlIdUzy";
            this.chlImpXmlIdUzy.Size = new System.Drawing.Size(114, 17);
            this.chlImpXmlIdUzy.TabIndex = 4;
            this.chlImpXmlIdUzy.TabStop = false;
            this.chlImpXmlIdUzy.Text = "4. Id_Uzytkownika";
            this.tlTp.SetToolTip(this.chlImpXmlIdUzy, "Parametr SQL @id_uzytkownika typu numeric. Wskazuje bieżącego użytkownika.");
            this.chlImpXmlIdUzy.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlIdObiektu
            // 
            this.chlImpXmlIdObiektu.AutoSize = true;
            this.chlImpXmlIdObiektu.Location = new System.Drawing.Point(6, 89);
            this.chlImpXmlIdObiektu.Name = "chlImpXmlIdObiektu";
            this.chlImpXmlIdObiektu.Size = new System.Drawing.Size(90, 17);
            this.chlImpXmlIdObiektu.TabIndex = 3;
            this.chlImpXmlIdObiektu.TabStop = false;
            this.chlImpXmlIdObiektu.Text = "3. Id_Obiektu";
            this.tlTp.SetToolTip(this.chlImpXmlIdObiektu, "Parametr SQL @id_obiektu typu numeric. Wskazuje zaznaczony obiekt(wiersz).");
            this.chlImpXmlIdObiektu.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlIdMag
            // 
            this.chlImpXmlIdMag.AutoSize = true;
            this.chlImpXmlIdMag.Location = new System.Drawing.Point(6, 66);
            this.chlImpXmlIdMag.Name = "chlImpXmlIdMag";
            this.chlImpXmlIdMag.Size = new System.Drawing.Size(102, 17);
            this.chlImpXmlIdMag.TabIndex = 2;
            this.chlImpXmlIdMag.TabStop = false;
            this.chlImpXmlIdMag.Text = "2. Id_Magazynu";
            this.tlTp.SetToolTip(this.chlImpXmlIdMag, "Parametr SQL @id_magazynu typu numeric. Wskazuje bieżący magazyn.");
            this.chlImpXmlIdMag.UseVisualStyleBackColor = true;
            // 
            // chlImpXmlIdFirmy
            // 
            this.chlImpXmlIdFirmy.AutoSize = true;
            this.chlImpXmlIdFirmy.Location = new System.Drawing.Point(7, 43);
            this.chlImpXmlIdFirmy.Name = "chlImpXmlIdFirmy";
            this.chlImpXmlIdFirmy.Size = new System.Drawing.Size(77, 17);
            this.chlImpXmlIdFirmy.TabIndex = 1;
            this.chlImpXmlIdFirmy.Text = "1. Id_Firmy";
            this.tlTp.SetToolTip(this.chlImpXmlIdFirmy, "Parametr SQL @id_firmy typu numeric. Wskazuje bieżącą firmę.");
            this.chlImpXmlIdFirmy.UseVisualStyleBackColor = true;
            // 
            // chlImpXmData
            // 
            this.chlImpXmData.AutoSize = true;
            this.chlImpXmData.Checked = true;
            this.chlImpXmData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chlImpXmData.Enabled = false;
            this.chlImpXmData.Location = new System.Drawing.Point(7, 20);
            this.chlImpXmData.Name = "chlImpXmData";
            this.chlImpXmData.Size = new System.Drawing.Size(78, 17);
            this.chlImpXmData.TabIndex = 0;
            this.chlImpXmData.TabStop = false;
            this.chlImpXmData.Text = "0. XmlData";
            this.chlImpXmData.UseVisualStyleBackColor = true;
            // 
            // btnZapiszKonfImpXml
            // 
            this.btnZapiszKonfImpXml.Location = new System.Drawing.Point(14, 330);
            this.btnZapiszKonfImpXml.Name = "btnZapiszKonfImpXml";
            this.btnZapiszKonfImpXml.Size = new System.Drawing.Size(112, 25);
            this.btnZapiszKonfImpXml.TabIndex = 2;
            this.btnZapiszKonfImpXml.Text = "&Zapisz konfigurację";
            this.tlTp.SetToolTip(this.btnZapiszKonfImpXml, "Operacja zapisuje bieżące ustawienia jako konfigurację do bazy.");
            this.btnZapiszKonfImpXml.UseVisualStyleBackColor = true;
            this.btnZapiszKonfImpXml.Click += new System.EventHandler(this.btnZapiszKonfImpXml_Click);
            // 
            // btnImportXml
            // 
            this.btnImportXml.Location = new System.Drawing.Point(397, 385);
            this.btnImportXml.Name = "btnImportXml";
            this.btnImportXml.Size = new System.Drawing.Size(74, 25);
            this.btnImportXml.TabIndex = 5;
            this.btnImportXml.Text = "&Importuj";
            this.tlTp.SetToolTip(this.btnImportXml, "Operacja wykonuje import danych.");
            this.btnImportXml.UseVisualStyleBackColor = true;
            this.btnImportXml.Click += new System.EventHandler(this.btnImportXml_Click);
            // 
            // lblSciezkaImpXml
            // 
            this.lblSciezkaImpXml.AutoSize = true;
            this.lblSciezkaImpXml.Location = new System.Drawing.Point(34, 372);
            this.lblSciezkaImpXml.Name = "lblSciezkaImpXml";
            this.lblSciezkaImpXml.Size = new System.Drawing.Size(88, 13);
            this.lblSciezkaImpXml.TabIndex = 3;
            this.lblSciezkaImpXml.Text = "Lokalizacja pliku:";
            // 
            // btnPlikImpXml
            // 
            this.btnPlikImpXml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlikImpXml.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPlikImpXml.Image = global::EksportImport.Properties.Resources.Folder;
            this.btnPlikImpXml.Location = new System.Drawing.Point(5, 384);
            this.btnPlikImpXml.Name = "btnPlikImpXml";
            this.btnPlikImpXml.Size = new System.Drawing.Size(25, 24);
            this.btnPlikImpXml.TabIndex = 3;
            this.tlTp.SetToolTip(this.btnPlikImpXml, "Pozwala wybrać lokalizację pliku.");
            this.btnPlikImpXml.UseVisualStyleBackColor = false;
            this.btnPlikImpXml.Click += new System.EventHandler(this.btnPlikImpXml_Click);
            // 
            // lblImpXmlProc
            // 
            this.lblImpXmlProc.AutoSize = true;
            this.lblImpXmlProc.Location = new System.Drawing.Point(6, 56);
            this.lblImpXmlProc.Name = "lblImpXmlProc";
            this.lblImpXmlProc.Size = new System.Drawing.Size(93, 13);
            this.lblImpXmlProc.TabIndex = 1;
            this.lblImpXmlProc.Text = "Nazwa procedury:";
            // 
            // txtImpXmlProc
            // 
            this.txtImpXmlProc.Location = new System.Drawing.Point(101, 53);
            this.txtImpXmlProc.Name = "txtImpXmlProc";
            this.txtImpXmlProc.Size = new System.Drawing.Size(366, 20);
            this.txtImpXmlProc.TabIndex = 0;
            this.tlTp.SetToolTip(this.txtImpXmlProc, "Nazwa procedury SQL w bazie danych.");
            // 
            // txtImpXmlSciezka
            // 
            this.txtImpXmlSciezka.Location = new System.Drawing.Point(35, 387);
            this.txtImpXmlSciezka.Name = "txtImpXmlSciezka";
            this.txtImpXmlSciezka.Size = new System.Drawing.Size(355, 20);
            this.txtImpXmlSciezka.TabIndex = 4;
            // 
            // tpImpWal
            // 
            this.tpImpWal.Controls.Add(this.grpImpKur);
            this.tpImpWal.Location = new System.Drawing.Point(4, 22);
            this.tpImpWal.Name = "tpImpWal";
            this.tpImpWal.Padding = new System.Windows.Forms.Padding(3);
            this.tpImpWal.Size = new System.Drawing.Size(490, 432);
            this.tpImpWal.TabIndex = 4;
            this.tpImpWal.Text = "Import walut";
            this.tlTp.SetToolTip(this.tpImpWal, "Import kursów walut z NBP");
            this.tpImpWal.UseVisualStyleBackColor = true;
            // 
            // grpImpKur
            // 
            this.grpImpKur.Controls.Add(this.lblDgv);
            this.grpImpKur.Controls.Add(this.btnImpWalZapKonf);
            this.grpImpKur.Controls.Add(this.dgvKursy);
            this.grpImpKur.Controls.Add(this.grpZmienneImpKur);
            this.grpImpKur.Controls.Add(this.lblStatus);
            this.grpImpKur.Controls.Add(this.txtImpWalProc);
            this.grpImpKur.Controls.Add(this.btnImpKur);
            this.grpImpKur.Controls.Add(this.lblNazwaProc);
            this.grpImpKur.Controls.Add(this.pictureBox1);
            this.grpImpKur.Location = new System.Drawing.Point(7, 7);
            this.grpImpKur.Name = "grpImpKur";
            this.grpImpKur.Size = new System.Drawing.Size(477, 414);
            this.grpImpKur.TabIndex = 1;
            this.grpImpKur.TabStop = false;
            this.grpImpKur.Text = "Import kursów walut";
            // 
            // lblDgv
            // 
            this.lblDgv.AutoSize = true;
            this.lblDgv.Location = new System.Drawing.Point(9, 189);
            this.lblDgv.Name = "lblDgv";
            this.lblDgv.Size = new System.Drawing.Size(144, 13);
            this.lblDgv.TabIndex = 0;
            this.lblDgv.Text = "Kursy z pobranej tabeli walut:";
            // 
            // btnImpWalZapKonf
            // 
            this.btnImpWalZapKonf.Location = new System.Drawing.Point(7, 385);
            this.btnImpWalZapKonf.Name = "btnImpWalZapKonf";
            this.btnImpWalZapKonf.Size = new System.Drawing.Size(107, 23);
            this.btnImpWalZapKonf.TabIndex = 7;
            this.btnImpWalZapKonf.Text = "&Zapisz konfigurację";
            this.btnImpWalZapKonf.UseVisualStyleBackColor = true;
            this.btnImpWalZapKonf.Click += new System.EventHandler(this.btnImpWalZapKonf_Click);
            // 
            // dgvKursy
            // 
            this.dgvKursy.AllowUserToAddRows = false;
            this.dgvKursy.AllowUserToDeleteRows = false;
            this.dgvKursy.AllowUserToResizeRows = false;
            this.dgvKursy.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvKursy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvKursy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKursy.GridColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvKursy.Location = new System.Drawing.Point(7, 205);
            this.dgvKursy.Name = "dgvKursy";
            this.dgvKursy.ReadOnly = true;
            this.dgvKursy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKursy.Size = new System.Drawing.Size(464, 174);
            this.dgvKursy.TabIndex = 0;
            // 
            // grpZmienneImpKur
            // 
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalIdNadrzednego);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalKontekst);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalZakresDo);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalZakresOd);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalIdUzy);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalIdObiektu);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalIdMag);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalIdFirmy);
            this.grpZmienneImpKur.Controls.Add(this.chlImpWalData);
            this.grpZmienneImpKur.Location = new System.Drawing.Point(6, 65);
            this.grpZmienneImpKur.Name = "grpZmienneImpKur";
            this.grpZmienneImpKur.Size = new System.Drawing.Size(467, 115);
            this.grpZmienneImpKur.TabIndex = 5;
            this.grpZmienneImpKur.TabStop = false;
            this.grpZmienneImpKur.Text = "Zmienne przekazywane do modułu";
            // 
            // chlImpWalIdNadrzednego
            // 
            this.chlImpWalIdNadrzednego.AutoSize = true;
            this.chlImpWalIdNadrzednego.Location = new System.Drawing.Point(306, 19);
            this.chlImpWalIdNadrzednego.Name = "chlImpWalIdNadrzednego";
            this.chlImpWalIdNadrzednego.Size = new System.Drawing.Size(155, 17);
            this.chlImpWalIdNadrzednego.TabIndex = 13;
            this.chlImpWalIdNadrzednego.TabStop = false;
            this.chlImpWalIdNadrzednego.Text = "8. Id_Nadrzednego obiektu";
            this.tlTp.SetToolTip(this.chlImpWalIdNadrzednego, "Parametr SQL @id_nadrzedngo typu int. \r\nWskazuje identyfikator obiektu nadrzędneg" +
        "o (np. id faktury) użyty w programie.");
            this.chlImpWalIdNadrzednego.UseVisualStyleBackColor = true;
            // 
            // chlImpWalKontekst
            // 
            this.chlImpWalKontekst.AutoSize = true;
            this.chlImpWalKontekst.Location = new System.Drawing.Point(144, 89);
            this.chlImpWalKontekst.Name = "chlImpWalKontekst";
            this.chlImpWalKontekst.Size = new System.Drawing.Size(146, 17);
            this.chlImpWalKontekst.TabIndex = 0;
            this.chlImpWalKontekst.TabStop = false;
            this.chlImpWalKontekst.Text = "7. Kod kontekstu (użycie)";
            this.tlTp.SetToolTip(this.chlImpWalKontekst, "Parametr SQL @kod_kontekstu typu int. Wskazuje kontekst użyty w programie.");
            this.chlImpWalKontekst.UseVisualStyleBackColor = true;
            // 
            // chlImpWalZakresDo
            // 
            this.chlImpWalZakresDo.AutoSize = true;
            this.chlImpWalZakresDo.Location = new System.Drawing.Point(144, 66);
            this.chlImpWalZakresDo.Name = "chlImpWalZakresDo";
            this.chlImpWalZakresDo.Size = new System.Drawing.Size(113, 17);
            this.chlImpWalZakresDo.TabIndex = 7;
            this.chlImpWalZakresDo.TabStop = false;
            this.chlImpWalZakresDo.Text = "6. Zakres daty DO";
            this.tlTp.SetToolTip(this.chlImpWalZakresDo, "Parametr SQL @zakres_daty_do typu int. Wskazuje zakres do ustawiony w programie.");
            this.chlImpWalZakresDo.UseVisualStyleBackColor = true;
            // 
            // chlImpWalZakresOd
            // 
            this.chlImpWalZakresOd.AutoSize = true;
            this.chlImpWalZakresOd.Location = new System.Drawing.Point(144, 43);
            this.chlImpWalZakresOd.Name = "chlImpWalZakresOd";
            this.chlImpWalZakresOd.Size = new System.Drawing.Size(113, 17);
            this.chlImpWalZakresOd.TabIndex = 6;
            this.chlImpWalZakresOd.TabStop = false;
            this.chlImpWalZakresOd.Text = "5. Zakres daty OD";
            this.tlTp.SetToolTip(this.chlImpWalZakresOd, "Parametr SQL @zakres_daty_od typu int. Wskazuje zakres od ustawiony w programie.");
            this.chlImpWalZakresOd.UseVisualStyleBackColor = true;
            // 
            // chlImpWalIdUzy
            // 
            this.chlImpWalIdUzy.AutoSize = true;
            this.chlImpWalIdUzy.Location = new System.Drawing.Point(144, 20);
            this.chlImpWalIdUzy.Name = "chlImpWalIdUzy";
            this.chlImpWalIdUzy.Size = new System.Drawing.Size(114, 17);
            this.chlImpWalIdUzy.TabIndex = 5;
            this.chlImpWalIdUzy.TabStop = false;
            this.chlImpWalIdUzy.Text = "4. Id_Uzytkownika";
            this.tlTp.SetToolTip(this.chlImpWalIdUzy, "Parametr SQL @id_uzytkownika typu numeric. Wskazuje bieżącego użytkownika.");
            this.chlImpWalIdUzy.UseVisualStyleBackColor = true;
            // 
            // chlImpWalIdObiektu
            // 
            this.chlImpWalIdObiektu.AutoSize = true;
            this.chlImpWalIdObiektu.Location = new System.Drawing.Point(6, 89);
            this.chlImpWalIdObiektu.Name = "chlImpWalIdObiektu";
            this.chlImpWalIdObiektu.Size = new System.Drawing.Size(90, 17);
            this.chlImpWalIdObiektu.TabIndex = 4;
            this.chlImpWalIdObiektu.TabStop = false;
            this.chlImpWalIdObiektu.Text = "3. Id_Obiektu";
            this.tlTp.SetToolTip(this.chlImpWalIdObiektu, "Parametr SQL @id_obiektu typu numeric. Wskazuje zaznaczony obiekt(wiersz).");
            this.chlImpWalIdObiektu.UseVisualStyleBackColor = true;
            // 
            // chlImpWalIdMag
            // 
            this.chlImpWalIdMag.AutoSize = true;
            this.chlImpWalIdMag.Location = new System.Drawing.Point(6, 66);
            this.chlImpWalIdMag.Name = "chlImpWalIdMag";
            this.chlImpWalIdMag.Size = new System.Drawing.Size(102, 17);
            this.chlImpWalIdMag.TabIndex = 3;
            this.chlImpWalIdMag.TabStop = false;
            this.chlImpWalIdMag.Text = "2. Id_Magazynu";
            this.tlTp.SetToolTip(this.chlImpWalIdMag, "Parametr SQL @id_magazynu typu numeric. Wskazuje bieżący magazyn.");
            this.chlImpWalIdMag.UseVisualStyleBackColor = true;
            // 
            // chlImpWalIdFirmy
            // 
            this.chlImpWalIdFirmy.AutoSize = true;
            this.chlImpWalIdFirmy.Location = new System.Drawing.Point(7, 43);
            this.chlImpWalIdFirmy.Name = "chlImpWalIdFirmy";
            this.chlImpWalIdFirmy.Size = new System.Drawing.Size(77, 17);
            this.chlImpWalIdFirmy.TabIndex = 2;
            this.chlImpWalIdFirmy.Text = "1. Id_Firmy";
            this.tlTp.SetToolTip(this.chlImpWalIdFirmy, "Parametr SQL @id_firmy typu numeric. Wskazuje bieżącą firmę.");
            this.chlImpWalIdFirmy.UseVisualStyleBackColor = true;
            // 
            // chlImpWalData
            // 
            this.chlImpWalData.AutoSize = true;
            this.chlImpWalData.Checked = true;
            this.chlImpWalData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chlImpWalData.Enabled = false;
            this.chlImpWalData.Location = new System.Drawing.Point(7, 20);
            this.chlImpWalData.Name = "chlImpWalData";
            this.chlImpWalData.Size = new System.Drawing.Size(78, 17);
            this.chlImpWalData.TabIndex = 1;
            this.chlImpWalData.TabStop = false;
            this.chlImpWalData.Text = "0. XmlData";
            this.chlImpWalData.UseVisualStyleBackColor = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 45);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status: ";
            // 
            // txtImpWalProc
            // 
            this.txtImpWalProc.Location = new System.Drawing.Point(108, 19);
            this.txtImpWalProc.Name = "txtImpWalProc";
            this.txtImpWalProc.Size = new System.Drawing.Size(297, 20);
            this.txtImpWalProc.TabIndex = 4;
            // 
            // btnImpKur
            // 
            this.btnImpKur.Location = new System.Drawing.Point(371, 385);
            this.btnImpKur.Name = "btnImpKur";
            this.btnImpKur.Size = new System.Drawing.Size(102, 23);
            this.btnImpKur.TabIndex = 6;
            this.btnImpKur.Text = "&Importuj kursy";
            this.btnImpKur.UseVisualStyleBackColor = true;
            this.btnImpKur.Click += new System.EventHandler(this.btnImpKur_Click);
            // 
            // lblNazwaProc
            // 
            this.lblNazwaProc.AutoSize = true;
            this.lblNazwaProc.Location = new System.Drawing.Point(6, 22);
            this.lblNazwaProc.Name = "lblNazwaProc";
            this.lblNazwaProc.Size = new System.Drawing.Size(96, 13);
            this.lblNazwaProc.TabIndex = 1;
            this.lblNazwaProc.Text = "Nazwa procedury :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EksportImport.Properties.Resources.dollar;
            this.pictureBox1.Location = new System.Drawing.Point(420, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Zapisz
            // 
            this.Zapisz.FileName = "Eksport";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsLblSerwer,
            this.tstrServer,
            this.tlsLblDB,
            this.tstrDB,
            this.tlsStatus,
            this.tlsLblStatusVal,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 561);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(515, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tlsLblSerwer
            // 
            this.tlsLblSerwer.Name = "tlsLblSerwer";
            this.tlsLblSerwer.Size = new System.Drawing.Size(45, 17);
            this.tlsLblSerwer.Text = "Serwer:";
            // 
            // tstrServer
            // 
            this.tstrServer.Name = "tstrServer";
            this.tstrServer.Size = new System.Drawing.Size(56, 17);
            this.tstrServer.Text = "tstrServer";
            // 
            // tlsLblDB
            // 
            this.tlsLblDB.Name = "tlsLblDB";
            this.tlsLblDB.Size = new System.Drawing.Size(76, 17);
            this.tlsLblDB.Text = "Baza danych:";
            // 
            // tstrDB
            // 
            this.tstrDB.Name = "tstrDB";
            this.tstrDB.Size = new System.Drawing.Size(39, 17);
            this.tstrDB.Text = "tstrDB";
            // 
            // tlsStatus
            // 
            this.tlsStatus.Name = "tlsStatus";
            this.tlsStatus.Size = new System.Drawing.Size(42, 17);
            this.tlsStatus.Text = "Status:";
            // 
            // tlsLblStatusVal
            // 
            this.tlsLblStatusVal.Name = "tlsLblStatusVal";
            this.tlsLblStatusVal.Size = new System.Drawing.Size(88, 17);
            this.tlsLblStatusVal.Text = "tlsLblsStatusVal";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // tlTp
            // 
            this.tlTp.UseAnimation = false;
            // 
            // lnklblSyvafen
            // 
            this.lnklblSyvafen.AutoSize = true;
            this.lnklblSyvafen.Location = new System.Drawing.Point(397, 75);
            this.lnklblSyvafen.Name = "lnklblSyvafen";
            this.lnklblSyvafen.Size = new System.Drawing.Size(108, 13);
            this.lnklblSyvafen.TabIndex = 1;
            this.lnklblSyvafen.TabStop = true;
            this.lnklblSyvafen.Text = "www.producent.example";
            this.tlTp.SetToolTip(this.lnklblSyvafen, "Strona WWW Syvafen RALSAVEL");
            this.lnklblSyvafen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UruchomWWW);
            // 
            // btnZamknijMain
            // 
            this.btnZamknijMain.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknijMain.Location = new System.Drawing.Point(420, 535);
            this.btnZamknijMain.Name = "btnZamknijMain";
            this.btnZamknijMain.Size = new System.Drawing.Size(75, 23);
            this.btnZamknijMain.TabIndex = 16;
            this.btnZamknijMain.Text = "Zamknij";
            this.btnZamknijMain.UseVisualStyleBackColor = true;
            this.btnZamknijMain.Click += new System.EventHandler(this.btnZamknijMain_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox.Image = global::EksportImport.Properties.Resources.baner3;
            this.pictureBox.InitialImage = null;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(515, 58);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 17;
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += new System.EventHandler(this.UruchomWWW);
            // 
            // FrmImpExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnZamknijMain;
            this.ClientSize = new System.Drawing.Size(515, 583);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btnZamknijMain);
            this.Controls.Add(this.lnklblSyvafen);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(531, 622);
            this.MinimumSize = new System.Drawing.Size(531, 622);
            this.Name = "FrmImpExp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Moduł Import Eksport wersja 4.00.0";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpEksport.ResumeLayout(false);
            this.grpExTxtGl.ResumeLayout(false);
            this.grpExTxtGl.PerformLayout();
            this.gbEmailTxt.ResumeLayout(false);
            this.gbEmailTxt.PerformLayout();
            this.gbTxtEmFtp.ResumeLayout(false);
            this.gbTxtEmFtp.PerformLayout();
            this.grpExTxtParams.ResumeLayout(false);
            this.grpExTxtParams.PerformLayout();
            this.gpbEncoding.ResumeLayout(false);
            this.gpbEncoding.PerformLayout();
            this.gpbSeparator.ResumeLayout(false);
            this.gpbSeparator.PerformLayout();
            this.tpImport.ResumeLayout(false);
            this.tpImport.PerformLayout();
            this.grpImpTxtGl.ResumeLayout(false);
            this.grpImpTxtGl.PerformLayout();
            this.grpImpTxtParams.ResumeLayout(false);
            this.grpImpTxtParams.PerformLayout();
            this.grpImpTxtSepTxt.ResumeLayout(false);
            this.grpImpTxtSepTxt.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpEksportXml.ResumeLayout(false);
            this.grpExXmlGl.ResumeLayout(false);
            this.grpExXmlGl.PerformLayout();
            this.gbEmailXml.ResumeLayout(false);
            this.gbEmailXml.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpKodowanieXML.ResumeLayout(false);
            this.grpKodowanieXML.PerformLayout();
            this.grpExXmlParams.ResumeLayout(false);
            this.grpExXmlParams.PerformLayout();
            this.tpImportXml.ResumeLayout(false);
            this.grpImpXmlGl.ResumeLayout(false);
            this.grpImpXmlGl.PerformLayout();
            this.grpImpXmlParams.ResumeLayout(false);
            this.grpImpXmlParams.PerformLayout();
            this.tpImpWal.ResumeLayout(false);
            this.grpImpKur.ResumeLayout(false);
            this.grpImpKur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKursy)).EndInit();
            this.grpZmienneImpKur.ResumeLayout(false);
            this.grpZmienneImpKur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
