-- EksportImport: the module's own tables and procedures in the ERP database (SQL Server).
-- Run once on the ERP database, e.g.:
--   sqlcmd -S server -d database -U user -P password -i EksportImport.sql

CREATE TABLE dbo.MAGEXT_ks_konf_ie (
    NAZWA_SCHEMATU varchar(10) NOT NULL,
    NAZWA_UZYTKOWNIKA varchar(10) NOT NULL,
    Kontekst int NULL,
    domyslny tinyint NULL,
    CNF tinyint NULL,
    NAZWA_PROCEDURY varchar(100) NULL,
    CZY_NAZWY_KOLUMNY tinyint NULL,
    KODOWANIE varchar(255) NULL,
    SEPARATOR varchar(5) NULL,
    SEPARATOR_TXT varchar(5) NULL,
    SCIEZKA varchar(255) NULL,
    SCIEZKA_CHK int NULL,
    TABELA_IMP varchar(255) NULL,
    ID_FIRMY tinyint NULL,
    ID_MAGAZYNU tinyint NULL,
    ID_OBIEKTU tinyint NULL,
    ID_UZYTKOWNIKA tinyint NULL,
    ZAKRES_OD tinyint NULL,
    ZAKRES_DO tinyint NULL,
    KOD_KONTEKSTU tinyint NULL,
    ID_NADRZEDNEGO tinyint NULL,
    WYSLIJ_PO_EXPORCIE tinyint NULL,
    DODAJ_ID_DO_TAB tinyint NULL,
    KS tinyint NULL
)
GO

CREATE TABLE dbo.MAGEXT_ks_konf_ie_server (
    kod varchar(50) NOT NULL,
    wartosc varchar(255) NULL,
    tresc varchar(4000) NULL
)
GO

INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Serwer', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_EmailOd', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Uzytkownik', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Haslo', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Port', '25', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_SSL', '0', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_DomyslnyEmail', '0', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Tresc', NULL, '');
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('SMTP_Temat', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('FTP_Serwer', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('FTP_Uzytkownik', '', NULL);
INSERT INTO dbo.MAGEXT_ks_konf_ie_server (kod, wartosc, tresc) VALUES ('FTP_Haslo', '', NULL);
GO

CREATE TABLE dbo.MAGGEN_kursy_imp (
    xml_data xml NULL
)
GO

INSERT INTO dbo.MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, domyslny, CNF, NAZWA_PROCEDURY,
    ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA, ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE)
VALUES ('ImpKur', 'ImpKur', 1, 1, '', 0, 0, 0, 0, 0, 0, 0, 0, 0);
GO

CREATE PROCEDURE dbo.magext_ks_czytaj_konfiguracje
    @nazwa_schematu varchar(10),
    @id_obiektu int = NULL,
    @kod_kontekstu varchar(10) = NULL
AS
SELECT NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY, KODOWANIE,
    SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS
FROM dbo.MAGEXT_ks_konf_ie
WHERE NAZWA_UZYTKOWNIKA = @nazwa_schematu AND CNF = 1;
GO

CREATE PROCEDURE dbo.magext_ks_zapisz_konfiguracje_smtp
    @serwer varchar(255),
    @emailOd varchar(255),
    @uzytkownik varchar(255),
    @haslo varchar(255),
    @port varchar(255),
    @ssl varchar(255),
    @domemail varchar(255),
    @tresc varchar(4000),
    @temat varchar(255)
AS
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @serwer WHERE kod = 'SMTP_Serwer';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @emailOd WHERE kod = 'SMTP_EmailOd';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @uzytkownik WHERE kod = 'SMTP_Uzytkownik';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @haslo WHERE kod = 'SMTP_Haslo';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @port WHERE kod = 'SMTP_Port';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @ssl WHERE kod = 'SMTP_SSL';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @domemail WHERE kod = 'SMTP_DomyslnyEmail';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET tresc = @tresc WHERE kod = 'SMTP_Tresc';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @temat WHERE kod = 'SMTP_Temat';
GO

CREATE PROCEDURE dbo.magext_ks_zapisz_konfiguracje_ftp
    @serwer varchar(255),
    @uzytkownik varchar(255),
    @haslo varchar(255)
AS
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @serwer WHERE kod = 'FTP_Serwer';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @uzytkownik WHERE kod = 'FTP_Uzytkownik';
UPDATE dbo.MAGEXT_ks_konf_ie_server SET wartosc = @haslo WHERE kod = 'FTP_Haslo';
GO
