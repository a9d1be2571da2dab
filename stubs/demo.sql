-- Demo ERP database (stub data, not part of EksportImport) for the SQL Server stand-in in
-- stubs/SqlServerStandIn: one company, a customer with an e-mail address, goods, and one procedure
-- per module as a user would configure them, with their settings rows for context 4.
-- Run after src/Sql/EksportImport.sql. The procedures use SQLite's || and group_concat, which the
-- stand-in runs.

CREATE TABLE firma (ID_FIRMY int, nip varchar(20), nazwa varchar(100));
INSERT INTO firma VALUES (1, '123-456-78 90', 'Firma Demo sp. z o.o.');
CREATE TABLE kontrahent (ID_OBIEKTU int, nazwa varchar(100), e_mail varchar(100));
INSERT INTO kontrahent VALUES (225, 'Odbiorca Demo', 'odbiorca@example.com');
CREATE TABLE towar (ID_FIRMY int, ID_MAGAZYNU int, kod varchar(20), nazwa varchar(100), cena real, opis varchar(100));
INSERT INTO towar VALUES (1, 1, 'T001', 'Śruba M6', 0.05, 'ocynk');
INSERT INTO towar VALUES (1, 1, 'T002', 'Łańcuch', 12.5, NULL);
INSERT INTO towar VALUES (1, 1, 'T003', 'Młotek', 30, 'stal');
INSERT INTO towar VALUES (1, 2, 'T004', 'Żarówka', 4.75, 'magazyn 2');
INSERT INTO towar VALUES (2, 1, 'T005', 'Inna firma', 1, NULL);
CREATE TABLE towar_imp (kod varchar(20), nazwa varchar(100), cena varchar(20));
CREATE TABLE dokument_xml_imp (xml_data text, sciezka varchar(255));
CREATE TABLE kursy_wykonania (xml_data text, id_firmy int);
GO

CREATE PROCEDURE MAGEXT_SG_Pobierz_email @id_obiektu int AS
SELECT e_mail FROM kontrahent WHERE ID_OBIEKTU = @id_obiektu;
GO

CREATE PROCEDURE demo_eksport_towarow @id_firmy int = NULL, @id_magazynu int = NULL, @id_obiektu int = NULL,
    @id_uzytkownika int = NULL, @zakres_daty_od int = NULL, @zakres_daty_do int = NULL, @kod_kontekstu int = NULL,
    @id_nadrzednego int = NULL AS
SELECT kod, nazwa, cena, opis FROM towar
WHERE ID_FIRMY = @id_firmy AND (@id_magazynu IS NULL OR ID_MAGAZYNU = @id_magazynu) ORDER BY kod;
GO

CREATE PROCEDURE demo_eksport_xml @id_firmy int = NULL, @id_magazynu int = NULL, @id_obiektu int = NULL,
    @id_uzytkownika int = NULL, @zakres_daty_od int = NULL, @zakres_daty_do int = NULL, @kod_kontekstu int = NULL,
    @id_nadrzednego int = NULL AS
SELECT '<dokumenty>' || group_concat('<dokument><kod>' || kod || '</kod><nazwa>' || nazwa || '</nazwa><cena>' || cena || '</cena></dokument>', '') || '</dokumenty>' AS dokumenty
FROM (SELECT * FROM towar WHERE ID_FIRMY = @id_firmy AND (@id_magazynu IS NULL OR ID_MAGAZYNU = @id_magazynu) ORDER BY kod);
GO

CREATE PROCEDURE demo_import_towarow @id_firmy int = NULL, @id_magazynu int = NULL, @id_obiektu int = NULL,
    @id_uzytkownika int = NULL, @zakres_daty_od int = NULL, @zakres_daty_do int = NULL, @kod_kontekstu int = NULL,
    @id_nadrzednego int = NULL, @Sciezka nvarchar(255) = NULL AS
DELETE FROM towar_imp;
INSERT INTO towar_imp (kod, nazwa, cena) SELECT * FROM MAGEXT_IMP_Towary;
GO

CREATE PROCEDURE demo_import_xml @XmlData xml = NULL, @id_firmy int = NULL, @id_magazynu int = NULL,
    @id_obiektu int = NULL, @id_uzytkownika int = NULL, @zakres_daty_od int = NULL, @zakres_daty_do int = NULL,
    @kod_kontekstu int = NULL, @id_nadrzednego int = NULL, @Sciezka nvarchar(255) = NULL AS
INSERT INTO dokument_xml_imp (xml_data, sciezka) VALUES (@XmlData, @Sciezka);
GO

CREATE PROCEDURE demo_kursy @XmlData xml = NULL, @id_firmy int = NULL, @id_magazynu int = NULL,
    @id_obiektu int = NULL, @id_uzytkownika int = NULL, @zakres_daty_od int = NULL, @zakres_daty_do int = NULL,
    @kod_kontekstu int = NULL, @id_nadrzednego int = NULL, @Sciezka nvarchar(255) = NULL AS
INSERT INTO kursy_wykonania (xml_data, id_firmy) VALUES (@XmlData, @id_firmy);
GO

INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ExTxt', 'TowaryTxt', 4, 1, 1, 'demo_eksport_towarow', 1, 'UTF8', ';', NULL, 'towary.csv', 0, NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ExTxt', 'Magazyny', 5, 1, 1, 'demo_eksport_towarow', 0, 'UTF8', 'Tab', NULL, 'magazyny.txt', 0, NULL, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ImpTxt', 'TowaryImp', 4, 1, 1, 'demo_import_towarow', 1, 'UTF8', ';', '"', 'import_towary.txt', 0, 'MAGEXT_IMP_Towary', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ExXml', 'DokXml', 4, 1, 1, 'demo_eksport_xml', 0, 'UTF-8', NULL, NULL, 'dokumenty.xml', 0, NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ExXml', 'DokXmlKS', 4, 0, 1, 'demo_eksport_xml', 0, 'UTF-8', NULL, NULL, 'dokumenty_ks.xml', 0, NULL, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO MAGEXT_ks_konf_ie (NAZWA_SCHEMATU, NAZWA_UZYTKOWNIKA, Kontekst, domyslny, CNF, NAZWA_PROCEDURY, CZY_NAZWY_KOLUMNY,
    KODOWANIE, SEPARATOR, SEPARATOR_TXT, SCIEZKA, SCIEZKA_CHK, TABELA_IMP, ID_FIRMY, ID_MAGAZYNU, ID_OBIEKTU, ID_UZYTKOWNIKA,
    ZAKRES_OD, ZAKRES_DO, KOD_KONTEKSTU, ID_NADRZEDNEGO, WYSLIJ_PO_EXPORCIE, DODAJ_ID_DO_TAB, KS)
VALUES ('ImpXml', 'DokImpXml', 4, 1, 1, 'demo_import_xml', 0, NULL, NULL, NULL, 'dokumenty.xml', 0, NULL, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
UPDATE MAGEXT_ks_konf_ie SET NAZWA_PROCEDURY = 'demo_kursy', ID_FIRMY = 1 WHERE NAZWA_SCHEMATU = 'ImpKur';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '127.0.0.1' WHERE kod = 'SMTP_Serwer';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '8025' WHERE kod = 'SMTP_Port';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'eksport@example.com' WHERE kod = 'SMTP_EmailOd';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'eksport' WHERE kod = 'SMTP_Uzytkownik';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'haslo' WHERE kod = 'SMTP_Haslo';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'Eksport danych' WHERE kod = 'SMTP_Temat';
UPDATE MAGEXT_ks_konf_ie_server SET tresc = 'Eksport danych w zalaczniku.' WHERE kod = 'SMTP_Tresc';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = '127.0.0.1:2121' WHERE kod = 'FTP_Serwer';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'eksport' WHERE kod = 'FTP_Uzytkownik';
UPDATE MAGEXT_ks_konf_ie_server SET wartosc = 'haslo' WHERE kod = 'FTP_Haslo';
GO
