-- Reports of 009 PDFGenerator (MariaDB; SQL Server [C6Mart].X = database C6Mart, [C6MartPeriodico].X = database
-- C6MartPeriodico, dbo.X and one-part names = the connection's database, C6Mart; in plain SQL text [dbo].X = database dbo).
-- The clients to process, the report models (template rows of one DIAGNOSI and one MONITORAGGIO model), the data
-- procedures of their sections, the procedures named by the app settings of 009 (PDF insertion, FTP registration,
-- previous report id, fiscal-code revert, text providers), the dashboard of processed and rejected clients and the
-- tables they write. The letters, the template configuration and UT_INSERT_ERROR are in 03_letters.sql, the PDF log in
-- 01_log.sql. Procedures read with Periodico=0 live in C6Mart, with Periodico=1 in C6MartPeriodico; both read the same
-- client data.
CREATE DATABASE IF NOT EXISTS C6Mart;
CREATE DATABASE IF NOT EXISTS C6MartPeriodico;
CREATE DATABASE IF NOT EXISTS dbo;

-- Template configuration of the periodic reports: the blank template of the letters for every page kind.
INSERT IGNORE INTO C6Mart.TEMPLATE_PDF
SELECT r.Rete, p.Trimestrale, t.Tipo, 'TemplateLettera.pdf', 'TemplateLettera.pdf', 'TemplateLettera.pdf', 'TemplateLettera.pdf',
       0, 51, 102,  232, 236, 237,  0, 51, 102,  255, 255, 255
FROM (SELECT 'S' AS Rete UNION ALL SELECT 'F') r
CROSS JOIN (SELECT 1 AS Trimestrale) p
CROSS JOIN (SELECT 0 AS Tipo UNION ALL SELECT 1 UNION ALL SELECT 2) t;

-- The clients to process, one row each, with the columns UtilityBusinessLayer.ConstructFromDataReader reads.
-- Tip_Contratto: '2' ELTARA_PREV, '1' ENTERPRISE, other ELTARA. idReport* = -1: no report of that kind.
DROP TABLE IF EXISTS C6Mart.CLIENTI_REPORT;
CREATE TABLE C6Mart.CLIENTI_REPORT (
    Ordine INT NOT NULL PRIMARY KEY,
    Rete VARCHAR(5) NOT NULL, NomeRete VARCHAR(100) NOT NULL,
    Agente VARCHAR(20) NOT NULL, CognomeAgente VARCHAR(100) NOT NULL, NomeAgente VARCHAR(100) NOT NULL,
    IndirizzoAgente VARCHAR(200) NOT NULL, CapAgente VARCHAR(10) NOT NULL, CittaAgente VARCHAR(100) NOT NULL, TelefonoAgente VARCHAR(30) NOT NULL,
    codiceFiscale VARCHAR(16) NOT NULL, CognomeCliente VARCHAR(100) NOT NULL, NomeCliente VARCHAR(100) NOT NULL,
    ProfiloIsAct TINYINT(1) NOT NULL,
    PatrimonioNonRappresentabile DECIMAL(18,2) NOT NULL, PartiteViaggiantiInv DECIMAL(18,2) NOT NULL, PartiteViaggiantiDisinv DECIMAL(18,2) NOT NULL,
    ContoCorrente DECIMAL(18,2) NOT NULL, Patrimonioaltroctv DECIMAL(18,2) NOT NULL, Patrimonioimmobiliarectv DECIMAL(18,2) NOT NULL,
    Patrimonioterzictv DECIMAL(18,2) NOT NULL, PatrimonioTerziContoCorrente DECIMAL(18,2) NOT NULL, PatrimonioterzictvAlNettoContoCorrente DECIMAL(18,2) NOT NULL,
    Patrimoniobancaeltaractv DECIMAL(18,2) NOT NULL, patrimoniobancaeltaractvalnettocontocorrente DECIMAL(18,2) NOT NULL,
    NumeroIntermediari INT NOT NULL,
    RisorseNonAssociate DECIMAL(18,2) NOT NULL, VaRRisorseNonAssociate DECIMAL(18,2) NOT NULL, CoperturaRisorseNonAssociate DECIMAL(18,2) NOT NULL,
    VaRTotaleRisorseFinanziarie DECIMAL(18,2) NOT NULL, CoperturaTotaleRisorseFinanziarie DECIMAL(18,2) NOT NULL,
    Tip_Contratto VARCHAR(2) NOT NULL, Contrattoold VARCHAR(1) NOT NULL, NoMonitoraggio VARCHAR(1) NOT NULL,
    flagnqp VARCHAR(1) NOT NULL, flagprlrde VARCHAR(1) NOT NULL, Flgprof VARCHAR(1) NOT NULL, flagpg VARCHAR(1) NOT NULL,
    IdReportPDFDiagnosi INT NOT NULL, IdReportPDFMonitoraggio INT NOT NULL, CodiceContratto VARCHAR(20) NOT NULL,
    idReportDiagnosi INT NOT NULL, idModelloDiagnosi INT NOT NULL, descrizioneDiagnosi VARCHAR(50) NOT NULL,
    idReportMonitoraggio INT NOT NULL, idModelloMonitoraggio INT NOT NULL, descrizioneMonitoraggio VARCHAR(50) NOT NULL,
    adesioneSuccessivaAvanzato TINYINT(1) NOT NULL
);
INSERT INTO C6Mart.CLIENTI_REPORT VALUES
    (1, 'S', 'Galvonex Invest SIM', 'PB001', 'Neri', 'Paolo', 'Via Po 10', '10123', 'Torino', '011 5550001',
     'RSSMRA70A01L219X', 'Rossi', 'Mario', 1,
     0.00, 0.00, 0.00, 15000.00, 20000.00, 250000.00, 0.00, 0.00, 0.00, 135000.00, 120000.00, 1,
     0.00, 0.00, 0.00, 4.20, 80.00, '0', '0', '0', 'N', 'N', 'N', '0', 0, 0, 'S000123',
     1, 1, 'Diagnosi', -1, -1, '', 0),
    (2, 'F', 'Eltara', 'PB002', 'Gialli', 'Anna', 'Corso Como 3', '20154', 'Milano', '02 5550002',
     'BNCLRA80B41F205Y', 'Bianchi', 'Laura', 1,
     0.00, 0.00, 0.00, 8000.00, 0.00, 0.00, 30000.00, 2000.00, 28000.00, 92000.00, 84000.00, 2,
     0.00, 0.00, 0.00, 6.10, 75.00, '1', '0', '0', 'N', 'N', 'N', '0', 0, 0, 'F000456',
     -1, -1, '', 4, 2, 'Monitoraggio', 0),
    (3, 'S', 'Galvonex Invest SIM', 'PB001', 'Neri', 'Paolo', 'Via Po 10', '10123', 'Torino', '011 5550001',
     'VRDGPP65C15H501Z', 'Verdi', 'Giuseppe', 1,
     0.00, 0.00, 0.00, 40000.00, 0.00, 0.00, 0.00, 0.00, 0.00, 310000.00, 270000.00, 1,
     0.00, 0.00, 0.00, 3.50, 90.00, '2', '1', '0', 'N', 'N', 'N', '0', 0, 0, 'S000789',
     1, 1, 'Diagnosi', -1, -1, '', 0);

DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_S_ClientiDaElaborare;
CREATE PROCEDURE C6Mart.GESTIONE_S_ClientiDaElaborare(IN Numero INT)
    SELECT * FROM C6Mart.CLIENTI_REPORT ORDER BY Ordine LIMIT Numero;

-- Report models: chapter, paragraph and section rows in print order. Model 1 is the DIAGNOSI (report 1), model 2 the
-- MONITORAGGIO (report 4); the periodic copy in C6MartPeriodico names the periodic procedures and speaks of the quarter.
DROP TABLE IF EXISTS C6Mart.C6_TEMPLATE_REPORT;
CREATE TABLE C6Mart.C6_TEMPLATE_REPORT (
    idReport INT NOT NULL, idModello INT NOT NULL, Ordine INT NOT NULL,
    idCapitolo INT NOT NULL, titoloCapitolo VARCHAR(200) NULL, testoCapitolo VARCHAR(1000) NULL, testoCapitoloAlternativo VARCHAR(1000) NULL,
    querySqlCapitolo VARCHAR(100) NOT NULL DEFAULT '', nuovaPaginaCapitolo TINYINT(1) NOT NULL,
    idParagrafo INT NOT NULL, ordineParagrafo INT NOT NULL, titoloParagrafo VARCHAR(200) NULL, sottoTitoloParagrafo VARCHAR(200) NULL,
    testoParagrafo VARCHAR(1000) NULL, querySqlParagrafo VARCHAR(100) NOT NULL DEFAULT '', indicizzatoParagrafo TINYINT(1) NOT NULL,
    SpazioNecessarioSezioneSuccessiva INT NULL,
    idSezione INT NOT NULL, codiceSezione VARCHAR(20) NOT NULL, titoloSezione VARCHAR(200) NULL, testoSezione VARCHAR(1000) NULL,
    testoSezioneAlternativo VARCHAR(1000) NULL, notaSezione VARCHAR(1000) NULL, notaSezioneAlternativo VARCHAR(1000) NULL,
    querySqlSezione VARCHAR(200) NOT NULL DEFAULT '', indicizzatoSezione TINYINT(1) NOT NULL, filtroSezione VARCHAR(50) NOT NULL DEFAULT '',
    nuovaPaginaDopo TINYINT(1) NOT NULL,
    PRIMARY KEY (idReport, idModello, Ordine)
);
INSERT INTO C6Mart.C6_TEMPLATE_REPORT
    (idReport, idModello, Ordine, idCapitolo, titoloCapitolo, testoCapitolo, nuovaPaginaCapitolo, idParagrafo, ordineParagrafo,
     titoloParagrafo, testoParagrafo, indicizzatoParagrafo, idSezione, codiceSezione, titoloSezione, testoSezione, querySqlSezione,
     indicizzatoSezione, nuovaPaginaDopo) VALUES
    (1, 1, 1, 1, '', '', 0, 1, 1, '', '', 0, 1, 'COPERTINA', '', '', '', 0, 0),
    (1, 1, 2, 2, '', '', 0, 2, 1, '', '', 0, 2, 'INDICE', '', '', '', 0, 0),
    (1, 1, 3, 3, 'Il cliente', 'Questo capitolo riporta i dati anagrafici del cliente.', 1, 3, 1, 'Dati anagrafici', '', 1,
     3, 'S25', '', '', '[C6Mart].[PL_S25Anagrafica]', 0, 0),
    (1, 1, 4, 4, 'Il patrimonio', 'Questo capitolo fornisce una rappresentazione del patrimonio che Lei detiene.', 1, 4, 1,
     'Patrimonio complessivo', 'Il patrimonio complessivo suddiviso in finanziario, immobiliare e altro patrimonio.', 1,
     4, 'S1', '', '', '[C6Mart].[PL_DSS1PatrimonioComplessivo]', 0, 0),
    (1, 1, 5, 4, 'Il patrimonio', 'Questo capitolo fornisce una rappresentazione del patrimonio che Lei detiene.', 1, 5, 2,
     'Dettaglio dei prodotti', 'I prodotti detenuti presso $/Banca/$ per tipo di prodotto.', 1,
     5, 'S48', '', '', '[C6Mart].[PL_S48DettaglioProdotti]', 0, 0),
    (1, 1, 6, 5, '', '', 0, 6, 1, '', '', 0, 6, 'GLOSSARIO', '', '', '', 0, 0),
    (4, 2, 1, 1, '', '', 0, 1, 1, '', '', 0, 1, 'COPERTINA', '', '', '', 0, 0),
    (4, 2, 2, 2, '', '', 0, 2, 1, '', '', 0, 2, 'INDICE', '', '', '', 0, 0),
    (4, 2, 3, 3, 'Il cliente', 'Questo capitolo riporta i dati anagrafici del cliente.', 1, 3, 1, 'Dati anagrafici', '', 1,
     3, 'S150', '', '', '[C6Mart].[PL_S150Anagrafica]', 0, 0),
    (4, 2, 4, 4, 'Monitoraggio del patrimonio', 'Questo capitolo illustra il patrimonio sotto monitoraggio.', 1, 4, 1,
     'Patrimonio complessivo', 'Il patrimonio complessivo suddiviso in finanziario, immobiliare e altro patrimonio.', 1,
     4, 'S152', '', '', '[C6Mart].[PL_S152PatrimonioComplessivo]', 0, 0),
    (4, 2, 5, 4, 'Monitoraggio del patrimonio', 'Questo capitolo illustra il patrimonio sotto monitoraggio.', 1, 5, 2,
     'Conti correnti presso altri istituti', 'I conti correnti detenuti presso altri intermediari.', 1,
     5, 'S166', '', '', '[C6Mart].[PL_S166ContoCorrenteAI]', 0, 0),
    (4, 2, 6, 5, '', '', 0, 6, 1, '', '', 0, 6, 'GLOSSARIO', '', '', '', 0, 0);

DROP TABLE IF EXISTS C6MartPeriodico.C6_TEMPLATE_REPORT;
CREATE TABLE C6MartPeriodico.C6_TEMPLATE_REPORT LIKE C6Mart.C6_TEMPLATE_REPORT;
INSERT INTO C6MartPeriodico.C6_TEMPLATE_REPORT SELECT * FROM C6Mart.C6_TEMPLATE_REPORT;
UPDATE C6MartPeriodico.C6_TEMPLATE_REPORT SET querySqlSezione = REPLACE(querySqlSezione, '[C6Mart].', '[C6MartPeriodico].'),
    titoloCapitolo = REPLACE(titoloCapitolo, 'Il patrimonio', 'Il patrimonio nel trimestre');

-- Constraints of the sections of a model (SezioneFisica = section code); none for these models.
DROP TABLE IF EXISTS C6Mart.C6_VINCOLI;
CREATE TABLE C6Mart.C6_VINCOLI (
    idModello INT NOT NULL, SezioneFisica VARCHAR(20) NOT NULL, CodiceVincoloApplicativo VARCHAR(100) NOT NULL
);
DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_C6_S_Vincoli;
CREATE PROCEDURE C6Mart.GESTIONE_C6_S_Vincoli(IN idModello INT)
    SELECT v.SezioneFisica, v.CodiceVincoloApplicativo FROM C6Mart.C6_VINCOLI v WHERE v.idModello = idModello;

-- The client data the procedures below read.
DROP TABLE IF EXISTS C6Mart.ANAGRAFICA_CLIENTI;
CREATE TABLE C6Mart.ANAGRAFICA_CLIENTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, DatadiNascita VARCHAR(10) NULL, Eta INT NULL,
    nucleoFamiliare VARCHAR(100) NULL, Indirizzo VARCHAR(200) NULL, Presso VARCHAR(100) NULL, Cap VARCHAR(10) NULL,
    Citta VARCHAR(100) NULL, Provincia VARCHAR(5) NULL, PRIMARY KEY (Rete, CodiceFiscale)
);
INSERT INTO C6Mart.ANAGRAFICA_CLIENTI VALUES
    ('S', 'RSSMRA70A01L219X', '01/01/1970', 56, 'Coniugato, 2 figli', 'Via Roma 1', NULL, '10121', 'Torino', 'TO'),
    ('F', 'BNCLRA80B41F205Y', '01/02/1980', 46, 'Nubile', 'Corso Buenos Aires 12', NULL, '20124', 'Milano', 'MI'),
    ('S', 'VRDGPP65C15H501Z', '15/03/1965', 61, 'Coniugato', 'Piazza Navona 5', 'Studio Verdi', '00186', 'Roma', '');

DROP TABLE IF EXISTS C6Mart.PATRIMONIO_CLIENTI;
CREATE TABLE C6Mart.PATRIMONIO_CLIENTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL,
    BFCTV DECIMAL(18,2) NOT NULL, PatrimonioTerziCTV DECIMAL(18,2) NOT NULL, ImmobiliareCTV DECIMAL(18,2) NOT NULL,
    ImmobiliarePQCTV DECIMAL(18,2) NOT NULL, AltroCTV DECIMAL(18,2) NOT NULL, PRIMARY KEY (Rete, CodiceFiscale)
);
INSERT INTO C6Mart.PATRIMONIO_CLIENTI VALUES
    ('S', 'RSSMRA70A01L219X', 135000.00, 0.00, 250000.00, 0.00, 20000.00),
    ('F', 'BNCLRA80B41F205Y', 92000.00, 30000.00, 0.00, 0.00, 0.00),
    ('S', 'VRDGPP65C15H501Z', 310000.00, 0.00, 0.00, 0.00, 0.00);

DROP TABLE IF EXISTS C6Mart.CONTI_CORRENTI;
CREATE TABLE C6Mart.CONTI_CORRENTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, Intermediario VARCHAR(100) NOT NULL, Conto VARCHAR(30) NOT NULL,
    DataSottoscrizione VARCHAR(10) NOT NULL, Saldo DECIMAL(18,2) NOT NULL, CreditRisk INT NOT NULL, Var DECIMAL(18,2) NOT NULL,
    PRIMARY KEY (Rete, CodiceFiscale, Conto)
);
INSERT INTO C6Mart.CONTI_CORRENTI VALUES
    ('S', 'RSSMRA70A01L219X', 'BF', '000012345678', '10/05/2015', 15000.00, 1, 0.00),
    ('F', 'BNCLRA80B41F205Y', 'BF', '000087654321', '03/09/2019', 6000.00, 1, 0.00),
    ('F', 'BNCLRA80B41F205Y', 'Banca Alfa', 'IT60X0542811101000000123456', '20/01/2012', 2000.00, 2, 0.00),
    ('S', 'VRDGPP65C15H501Z', 'BF', '000011112222', '01/12/2008', 25000.00, 1, 0.00),
    ('S', 'VRDGPP65C15H501Z', 'BF', '000033334444', '15/06/2020', 15000.00, 1, 0.00);

DROP TABLE IF EXISTS C6Mart.PRODOTTI_CLIENTI;
CREATE TABLE C6Mart.PRODOTTI_CLIENTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, Intermediario VARCHAR(100) NOT NULL, TipoProdotto VARCHAR(100) NOT NULL,
    Descrizione VARCHAR(200) NOT NULL, DataSottoscrizione VARCHAR(10) NOT NULL, Controvalore DECIMAL(18,2) NOT NULL,
    VersatoNetto DECIMAL(18,2) NOT NULL, VarPerc DECIMAL(18,2) NOT NULL, CreditRiskEmit INT NOT NULL, Copertura VARCHAR(20) NULL
);
INSERT INTO C6Mart.PRODOTTI_CLIENTI VALUES
    ('S', 'RSSMRA70A01L219X', 'BF', 'Fondi', 'Fondo Azionario Europa', '12/03/2018', 70000.00, 60000.00, 9.80, 3, NULL),
    ('S', 'RSSMRA70A01L219X', 'BF', 'Fondi', 'Fondo Obbligazionario Euro', '12/03/2018', 50000.00, 52000.00, 2.10, 2, NULL),
    ('S', 'VRDGPP65C15H501Z', 'BF', 'Fondi', 'Fondo Bilanciato Globale', '05/07/2016', 200000.00, 180000.00, 5.40, 2, NULL),
    ('S', 'VRDGPP65C15H501Z', 'BF', 'Gestioni patrimoniali', 'Linea Prudente', '20/11/2021', 70000.00, 70000.00, 1.90, 1, NULL);

DROP TABLE IF EXISTS C6Mart.INTERMEDIARI_CLIENTI;
CREATE TABLE C6Mart.INTERMEDIARI_CLIENTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, Intermediario VARCHAR(100) NOT NULL
);
INSERT INTO C6Mart.INTERMEDIARI_CLIENTI VALUES ('F', 'BNCLRA80B41F205Y', 'Banca Alfa');

DROP TABLE IF EXISTS C6Mart.PROFILI_RISCHIO;
CREATE TABLE C6Mart.PROFILI_RISCHIO (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, profiloCode INT NOT NULL, Indicatore VARCHAR(50) NOT NULL, Esito INT NOT NULL
);
INSERT INTO C6Mart.PROFILI_RISCHIO VALUES
    ('S', 'RSSMRA70A01L219X', 3, 'Adeguatezza', 1),
    ('F', 'BNCLRA80B41F205Y', 4, 'Adeguatezza', 1),
    ('S', 'VRDGPP65C15H501Z', 2, 'Adeguatezza', 1);

-- Colours of the charts by code and kind (sp_getColors; Red/Green/Blue as Int16).
DROP TABLE IF EXISTS C6Mart.COLORI;
CREATE TABLE C6Mart.COLORI (
    Codice VARCHAR(10) NOT NULL, Tipo VARCHAR(30) NOT NULL, Red SMALLINT NOT NULL, Green SMALLINT NOT NULL, Blue SMALLINT NOT NULL,
    "Descrizione Breve" VARCHAR(50) NOT NULL, PRIMARY KEY (Codice, Tipo)
);
INSERT INTO C6Mart.COLORI VALUES
    ('PTBF', 'TipoPatrimonio', 0, 51, 102, 'Patrimonio banca'),
    ('PTTZ', 'TipoPatrimonio', 102, 153, 204, 'Patrimonio terzi'),
    ('PTIM', 'TipoPatrimonio', 204, 153, 51, 'Immobiliare'),
    ('PTAL', 'TipoPatrimonio', 153, 153, 153, 'Altro');
DROP PROCEDURE IF EXISTS C6Mart.sp_getColors;
CREATE PROCEDURE C6Mart.sp_getColors()
    SELECT Codice, Tipo, Red, Green, Blue, "Descrizione Breve" FROM C6Mart.COLORI;

-- The PDFs (QueryInserimento): the report bytes with their client and banker. The id also enters the documents of
-- the PDF log (GenericaC6.StoricoDocumenti, 01_log.sql), where 001 finds whom an entry belongs to.
DROP TABLE IF EXISTS C6Mart.PDF_REPORT;
CREATE TABLE C6Mart.PDF_REPORT (
    idReport INT AUTO_INCREMENT PRIMARY KEY,
    CodiceContratto VARCHAR(20) NULL, Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL,
    NomeCliente VARCHAR(100) NULL, CognomeCliente VARCHAR(100) NULL, TipoReport VARCHAR(50) NOT NULL, codReport INT NOT NULL,
    img LONGBLOB NOT NULL, CodicePB VARCHAR(20) NULL, NomePB VARCHAR(100) NULL, CognomePB VARCHAR(100) NULL,
    NumeroPagine INT NOT NULL, Identificativo INT NULL, DataInserimento DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) AUTO_INCREMENT = 1001;

DELIMITER //
DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_INSERT_PDF_REPORT //
CREATE PROCEDURE C6Mart.GESTIONE_INSERT_PDF_REPORT(IN CodiceContratto VARCHAR(20), IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16),
    IN NomeCliente VARCHAR(100), IN CognomeCliente VARCHAR(100), IN TipoReport VARCHAR(50), IN codReport INT, IN img LONGBLOB,
    IN CodicePB VARCHAR(20), IN NomePB VARCHAR(100), IN CognomePB VARCHAR(100), IN NumeroPagine INT, IN Identificativo INT)
BEGIN
    INSERT INTO C6Mart.PDF_REPORT (CodiceContratto, Rete, CodiceFiscale, NomeCliente, CognomeCliente, TipoReport, codReport, img,
                                   CodicePB, NomePB, CognomePB, NumeroPagine, Identificativo)
    VALUES (CodiceContratto, Rete, CodiceFiscale, NomeCliente, CognomeCliente, TipoReport, codReport, img,
            CodicePB, NomePB, CognomePB, NumeroPagine, Identificativo);
    SET @id = LAST_INSERT_ID();
    REPLACE INTO GenericaC6.StoricoDocumenti VALUES (@id, Rete, CodiceFiscale, NomePB, CognomePB);
    SELECT @id AS idReport;
END //
DELIMITER ;

-- The files handed to the FTP transfer (QueryInserimentoPDF_FTP); RFA and CodiceContratto come with periodic reports.
DROP TABLE IF EXISTS C6Mart.PDF_FTP;
CREATE TABLE C6Mart.PDF_FTP (
    id INT AUTO_INCREMENT PRIMARY KEY,
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, idReport INT NOT NULL, NomeFile VARCHAR(100) NOT NULL,
    TipoReport VARCHAR(50) NOT NULL, NumeroPagine INT NOT NULL, RFA DECIMAL(18,2) NULL, CodiceContratto VARCHAR(20) NULL,
    DataInserimento DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DELIMITER //
DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_INSERT_PDF_FTP //
CREATE PROCEDURE C6Mart.GESTIONE_INSERT_PDF_FTP(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16), IN idReport INT, IN NomeFile VARCHAR(100),
    IN TipoReport VARCHAR(50), IN NumeroPagine INT, IN RFA DECIMAL(18,2), IN CodiceContratto VARCHAR(20))
BEGIN
    INSERT INTO C6Mart.PDF_FTP (Rete, CodiceFiscale, idReport, NomeFile, TipoReport, NumeroPagine, RFA, CodiceContratto)
    VALUES (Rete, CodiceFiscale, idReport, NomeFile, TipoReport, NumeroPagine, RFA, CodiceContratto);
    SELECT idReport;
END //
DELIMITER ;

-- The id of the client's last report of a kind (GetIdReport; TipoReport is its first letter), 0 when none.
DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_GET_ID_REPORT;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_GET_ID_REPORT(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16), IN TipoReport VARCHAR(50))
    SELECT COALESCE(MAX(f.idReport), 0) FROM C6Mart.PDF_FTP f
    WHERE f.Rete = Rete AND f.CodiceFiscale = CodiceFiscale AND LEFT(f.TipoReport, 1) = TipoReport;

-- Takes back the FTP registrations made today for a client whose previous report could not be found
-- (SP_GESTIONE_PDF_REVERT_FISCAL_CODE).
DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_PDF_REVERT_FISCAL_CODE;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_PDF_REVERT_FISCAL_CODE(IN FiscalCode VARCHAR(16), IN Rete VARCHAR(5))
    DELETE f FROM C6Mart.PDF_FTP f WHERE f.CodiceFiscale = FiscalCode AND f.Rete = Rete AND f.DataInserimento >= CURDATE();

-- The dashboard of the batch: the last outcome of each client (stato 10 processed, otherwise rejected with the message).
DROP TABLE IF EXISTS C6MartPeriodico.CRUSCOTTO_ELABORAZIONI;
CREATE TABLE C6MartPeriodico.CRUSCOTTO_ELABORAZIONI (
    codicefiscale VARCHAR(16) NOT NULL, rete VARCHAR(5) NOT NULL, stato INT NOT NULL, errormessage TEXT NULL,
    DataElaborazione DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, PRIMARY KEY (codicefiscale, rete)
);
DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_SCARTI_CRUSCOTTO;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_SCARTI_CRUSCOTTO(IN codicefiscale VARCHAR(16), IN rete VARCHAR(5), IN stato INT, IN errormessage TEXT)
    REPLACE INTO C6MartPeriodico.CRUSCOTTO_ELABORAZIONI (codicefiscale, rete, stato, errormessage) VALUES (codicefiscale, rete, stato, errormessage);

-- Text providers (SimpleTextGenerator): variables by client flags, notes by client, template texts by network,
-- contract kind and field.
DROP TABLE IF EXISTS dbo.TextReplacementVariables;
CREATE TABLE dbo.TextReplacementVariables (
    variableName VARCHAR(100) NOT NULL, flagnqp VARCHAR(1) NOT NULL, flagprlrde VARCHAR(1) NOT NULL, flagpg VARCHAR(1) NOT NULL,
    variableValue VARCHAR(1000) NOT NULL
);
INSERT INTO dbo.TextReplacementVariables VALUES
    ('s132_tempTestoAlt', 'N', 'N', '0', 'Il profilo di rischio del portafoglio è coerente con il profilo del cliente.'),
    ('s132_tempTestoAlt', 'S', 'N', '0', 'Il cliente non ha fornito le informazioni necessarie alla valutazione.');
DROP PROCEDURE IF EXISTS C6Mart.GetVariableValue;
CREATE PROCEDURE C6Mart.GetVariableValue(IN VariableName VARCHAR(100), IN Flagnqp VARCHAR(1), IN Flagprlrde VARCHAR(1), IN Flagpg VARCHAR(1))
    SELECT v.variableValue FROM dbo.TextReplacementVariables v
    WHERE v.variableName = VariableName AND v.flagnqp = Flagnqp AND v.flagprlrde = Flagprlrde AND v.flagpg = Flagpg;

DROP TABLE IF EXISTS C6Mart.TESTI_NOTE_SEZIONE;
CREATE TABLE C6Mart.TESTI_NOTE_SEZIONE (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, Testo VARCHAR(1000) NOT NULL
);
DROP PROCEDURE IF EXISTS C6Mart.GetTestoNotaSezione;
CREATE PROCEDURE C6Mart.GetTestoNotaSezione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT COALESCE((SELECT t.Testo FROM C6Mart.TESTI_NOTE_SEZIONE t WHERE t.Rete = Rete AND t.CodiceFiscale = CodiceFiscale LIMIT 1),
                    'La valutazione di adeguatezza si riferisce al portafoglio complessivo del cliente.');

DROP TABLE IF EXISTS C6Mart.TESTI_TEMPLATE;
CREATE TABLE C6Mart.TESTI_TEMPLATE (
    Rete VARCHAR(5) NOT NULL, Tipo INT NOT NULL, Trimestrale INT NOT NULL, FieldName VARCHAR(100) NOT NULL, Testo VARCHAR(1000) NOT NULL
);
INSERT INTO C6Mart.TESTI_TEMPLATE
SELECT r.Rete, t.Tipo, 1, f.FieldName, f.Testo
FROM (SELECT 'S' AS Rete UNION ALL SELECT 'F') r
CROSS JOIN (SELECT 0 AS Tipo UNION ALL SELECT 1 UNION ALL SELECT 2) t
CROSS JOIN (SELECT 'S128BottomLabel' AS FieldName, '(*) Il rischio del portafoglio supera il profilo di rischio del cliente.' AS Testo
            UNION ALL SELECT 'S132BottomLabel', '(*) La valutazione considera le operazioni in corso alla data del report.'
            UNION ALL SELECT 'S80BisBottomLbl', '(*) Il rischio è calcolato sul patrimonio alla fine di ogni trimestre.') f;
DROP PROCEDURE IF EXISTS C6Mart.GetTemplateTexts;
CREATE PROCEDURE C6Mart.GetTemplateTexts(IN Rete VARCHAR(5), IN Tipo INT, IN Trimestrale INT, IN FieldName VARCHAR(100))
    SELECT t.Testo FROM C6Mart.TESTI_TEMPLATE t
    WHERE t.Rete = Rete AND t.Tipo = Tipo AND t.Trimestrale = Trimestrale AND t.FieldName = FieldName;

-- (C6Mart)
DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_C6_S_Generator;
CREATE PROCEDURE C6Mart.GESTIONE_C6_S_Generator(IN idReport INT, IN idModello INT, IN periodicita VARCHAR(1))
    SELECT t.* FROM C6Mart.C6_TEMPLATE_REPORT t WHERE t.idReport = idReport AND t.idModello = idModello ORDER BY t.Ordine;

DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_S_Intermediari;
CREATE PROCEDURE C6Mart.GESTIONE_S_Intermediari(IN rete VARCHAR(5), IN codiceCliente VARCHAR(16))
    SELECT i.Intermediario FROM C6Mart.INTERMEDIARI_CLIENTI i WHERE i.Rete = rete AND i.CodiceFiscale = codiceCliente;

DROP PROCEDURE IF EXISTS C6Mart.GetRiskArea;
CREATE PROCEDURE C6Mart.GetRiskArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.profiloCode FROM C6Mart.PROFILI_RISCHIO p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6Mart.PL_D_S178IndicatoriEsitoAdeguatezza;
CREATE PROCEDURE C6Mart.PL_D_S178IndicatoriEsitoAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.CodiceFiscale, p.Indicatore, p.Esito FROM C6Mart.PROFILI_RISCHIO p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

-- (C6MartPeriodico)
DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_C6_S_Generator;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_C6_S_Generator(IN idReport INT, IN idModello INT, IN periodicita VARCHAR(1))
    SELECT t.* FROM C6MartPeriodico.C6_TEMPLATE_REPORT t WHERE t.idReport = idReport AND t.idModello = idModello ORDER BY t.Ordine;

DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_S_Intermediari;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_S_Intermediari(IN rete VARCHAR(5), IN codiceCliente VARCHAR(16))
    SELECT i.Intermediario FROM C6Mart.INTERMEDIARI_CLIENTI i WHERE i.Rete = rete AND i.CodiceFiscale = codiceCliente;

DROP PROCEDURE IF EXISTS C6MartPeriodico.GetRiskArea;
CREATE PROCEDURE C6MartPeriodico.GetRiskArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.profiloCode FROM C6Mart.PROFILI_RISCHIO p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_D_S178IndicatoriEsitoAdeguatezza;
CREATE PROCEDURE C6MartPeriodico.PL_D_S178IndicatoriEsitoAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.CodiceFiscale, p.Indicatore, p.Esito FROM C6Mart.PROFILI_RISCHIO p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

-- Section data. S25/S150 personal details, S1/S152 total wealth (finance, real estate, other), S48 products at the bank
-- (BF) by product type, S166 current accounts at other institutes.
DROP PROCEDURE IF EXISTS C6Mart.PL_S25Anagrafica;
CREATE PROCEDURE C6Mart.PL_S25Anagrafica(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.CodiceFiscale, a.DatadiNascita, a.Eta, a.nucleoFamiliare, CONCAT(a.Indirizzo, ' ', a.Citta) AS Residenza, a.Indirizzo,
           a.Presso, a.Cap, a.Citta, a.Provincia
    FROM C6Mart.ANAGRAFICA_CLIENTI a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6Mart.PL_S150Anagrafica;
CREATE PROCEDURE C6Mart.PL_S150Anagrafica(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.CodiceFiscale, a.DatadiNascita, a.Eta, a.nucleoFamiliare, CONCAT(a.Indirizzo, ' ', a.Citta) AS Residenza, a.Indirizzo,
           a.Presso, a.Cap, a.Citta, a.Provincia
    FROM C6Mart.ANAGRAFICA_CLIENTI a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6Mart.PL_S152PatrimonioComplessivo;
CREATE PROCEDURE C6Mart.PL_S152PatrimonioComplessivo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.BFCTV + p.PatrimonioTerziCTV AS FinanziarioCTV,
           ROUND(100 * (p.BFCTV + p.PatrimonioTerziCTV) / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS FinanziarioPerc,
           p.BFCTV, p.PatrimonioTerziCTV, p.ImmobiliareCTV, p.ImmobiliarePQCTV,
           ROUND(100 * p.ImmobiliareCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS ImmobiliarePerc,
           p.AltroCTV, ROUND(100 * p.AltroCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS AltroPerc,
           p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV AS TotaleCTV
    FROM C6Mart.PATRIMONIO_CLIENTI p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6Mart.PL_S48DettaglioProdotti;
CREATE PROCEDURE C6Mart.PL_S48DettaglioProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.TipoProdotto AS tipoProdotto, p.Intermediario AS intermediario, p.DataSottoscrizione AS dataDiSottoscrizioni,
           p.Descrizione AS descrizione, p.Controvalore AS controvalore, p.VersatoNetto AS versatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString,
           p.Controvalore - p.VersatoNetto AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString,
           p.VarPerc AS varPerc, CAST(NULL AS CHAR) AS VarPercString, p.CreditRiskEmit, CAST(NULL AS CHAR) AS CreditRiskString,
           p.Copertura AS Copertura_Totale, '0' AS ProdNonInCatalogo,
           t.TotaleCTV, t.totaleVersatoNetto, CAST(NULL AS CHAR) AS totaleVersatoNettoString, t.TotaleCTV - t.totaleVersatoNetto AS TotaleMinus,
           CAST(NULL AS CHAR) AS TotaleMinusString, t.totaleVar, CAST(NULL AS CHAR) AS totaleVarString
    FROM C6Mart.PRODOTTI_CLIENTI p
    JOIN (SELECT x.Rete, x.CodiceFiscale, x.TipoProdotto, SUM(x.Controvalore) AS TotaleCTV, SUM(x.VersatoNetto) AS totaleVersatoNetto,
                 ROUND(SUM(x.VarPerc * x.Controvalore) / SUM(x.Controvalore), 2) AS totaleVar
          FROM C6Mart.PRODOTTI_CLIENTI x GROUP BY x.Rete, x.CodiceFiscale, x.TipoProdotto) t
      ON t.Rete = p.Rete AND t.CodiceFiscale = p.CodiceFiscale AND t.TipoProdotto = p.TipoProdotto
    WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale ORDER BY p.TipoProdotto, p.Descrizione;

DROP PROCEDURE IF EXISTS C6Mart.PL_S166ContoCorrenteAI;
CREATE PROCEDURE C6Mart.PL_S166ContoCorrenteAI(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT c.Intermediario AS intermediario, c.Conto AS contocorrente, c.Saldo AS saldo, c.Var AS var,
           CONCAT('Classe ', c.CreditRisk) AS creditRiskString
    FROM C6Mart.CONTI_CORRENTI c WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Intermediario <> 'BF' ORDER BY c.Conto;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S25Anagrafica;
CREATE PROCEDURE C6MartPeriodico.PL_S25Anagrafica(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.CodiceFiscale, a.DatadiNascita, a.Eta, a.nucleoFamiliare, CONCAT(a.Indirizzo, ' ', a.Citta) AS Residenza, a.Indirizzo,
           a.Presso, a.Cap, a.Citta, a.Provincia
    FROM C6Mart.ANAGRAFICA_CLIENTI a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S150Anagrafica;
CREATE PROCEDURE C6MartPeriodico.PL_S150Anagrafica(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.CodiceFiscale, a.DatadiNascita, a.Eta, a.nucleoFamiliare, CONCAT(a.Indirizzo, ' ', a.Citta) AS Residenza, a.Indirizzo,
           a.Presso, a.Cap, a.Citta, a.Provincia
    FROM C6Mart.ANAGRAFICA_CLIENTI a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S152PatrimonioComplessivo;
CREATE PROCEDURE C6MartPeriodico.PL_S152PatrimonioComplessivo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.BFCTV + p.PatrimonioTerziCTV AS FinanziarioCTV,
           ROUND(100 * (p.BFCTV + p.PatrimonioTerziCTV) / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS FinanziarioPerc,
           p.BFCTV, p.PatrimonioTerziCTV, p.ImmobiliareCTV, p.ImmobiliarePQCTV,
           ROUND(100 * p.ImmobiliareCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS ImmobiliarePerc,
           p.AltroCTV, ROUND(100 * p.AltroCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS AltroPerc,
           p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV AS TotaleCTV
    FROM C6Mart.PATRIMONIO_CLIENTI p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S48DettaglioProdotti;
CREATE PROCEDURE C6MartPeriodico.PL_S48DettaglioProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.TipoProdotto AS tipoProdotto, p.Intermediario AS intermediario, p.DataSottoscrizione AS dataDiSottoscrizioni,
           p.Descrizione AS descrizione, p.Controvalore AS controvalore, p.VersatoNetto AS versatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString,
           p.Controvalore - p.VersatoNetto AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString,
           p.VarPerc AS varPerc, CAST(NULL AS CHAR) AS VarPercString, p.CreditRiskEmit, CAST(NULL AS CHAR) AS CreditRiskString,
           p.Copertura AS Copertura_Totale, '0' AS ProdNonInCatalogo,
           t.TotaleCTV, t.totaleVersatoNetto, CAST(NULL AS CHAR) AS totaleVersatoNettoString, t.TotaleCTV - t.totaleVersatoNetto AS TotaleMinus,
           CAST(NULL AS CHAR) AS TotaleMinusString, t.totaleVar, CAST(NULL AS CHAR) AS totaleVarString
    FROM C6Mart.PRODOTTI_CLIENTI p
    JOIN (SELECT x.Rete, x.CodiceFiscale, x.TipoProdotto, SUM(x.Controvalore) AS TotaleCTV, SUM(x.VersatoNetto) AS totaleVersatoNetto,
                 ROUND(SUM(x.VarPerc * x.Controvalore) / SUM(x.Controvalore), 2) AS totaleVar
          FROM C6Mart.PRODOTTI_CLIENTI x GROUP BY x.Rete, x.CodiceFiscale, x.TipoProdotto) t
      ON t.Rete = p.Rete AND t.CodiceFiscale = p.CodiceFiscale AND t.TipoProdotto = p.TipoProdotto
    WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale ORDER BY p.TipoProdotto, p.Descrizione;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S166ContoCorrenteAI;
CREATE PROCEDURE C6MartPeriodico.PL_S166ContoCorrenteAI(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT c.Intermediario AS intermediario, c.Conto AS contocorrente, c.Saldo AS saldo, c.Var AS var,
           CONCAT('Classe ', c.CreditRisk) AS creditRiskString
    FROM C6Mart.CONTI_CORRENTI c WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Intermediario <> 'BF' ORDER BY c.Conto;

-- S1 of the diagnosis: network, network plus banker code, client.
DROP PROCEDURE IF EXISTS C6Mart.PL_DSS1PatrimonioComplessivo;
CREATE PROCEDURE C6Mart.PL_DSS1PatrimonioComplessivo(IN rete VARCHAR(5), IN reteAgente VARCHAR(30), IN codiceCliente VARCHAR(16))
    SELECT p.BFCTV + p.PatrimonioTerziCTV AS FinanziarioCTV,
           ROUND(100 * (p.BFCTV + p.PatrimonioTerziCTV) / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS FinanziarioPerc,
           p.BFCTV, p.PatrimonioTerziCTV, p.ImmobiliareCTV, p.ImmobiliarePQCTV,
           ROUND(100 * p.ImmobiliareCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS ImmobiliarePerc,
           p.AltroCTV, ROUND(100 * p.AltroCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS AltroPerc,
           p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV AS TotaleCTV
    FROM C6Mart.PATRIMONIO_CLIENTI p WHERE p.Rete = rete AND p.CodiceFiscale = codiceCliente;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_DSS1PatrimonioComplessivo;
CREATE PROCEDURE C6MartPeriodico.PL_DSS1PatrimonioComplessivo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.BFCTV + p.PatrimonioTerziCTV AS FinanziarioCTV,
           ROUND(100 * (p.BFCTV + p.PatrimonioTerziCTV) / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS FinanziarioPerc,
           p.BFCTV, p.PatrimonioTerziCTV, p.ImmobiliareCTV, p.ImmobiliarePQCTV,
           ROUND(100 * p.ImmobiliareCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS ImmobiliarePerc,
           p.AltroCTV, ROUND(100 * p.AltroCTV / (p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV), 2) AS AltroPerc,
           p.BFCTV + p.PatrimonioTerziCTV + p.ImmobiliareCTV + p.AltroCTV AS TotaleCTV
    FROM C6Mart.PATRIMONIO_CLIENTI p WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;

-- Monitoring report: protected products, bonus and monitored areas of the client (none for these clients).
DROP TABLE IF EXISTS C6MartPeriodico.PRODOTTI_PROTETTI;
CREATE TABLE C6MartPeriodico.PRODOTTI_PROTETTI (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, TipoParagrafo VARCHAR(50) NOT NULL, TipoProdotto VARCHAR(50) NOT NULL,
    DescrizioneProdotto VARCHAR(200) NOT NULL, Contratto VARCHAR(30) NULL, Bonus DECIMAL(18,2) NULL
);
DROP TABLE IF EXISTS C6MartPeriodico.AREE_MONITORATE;
CREATE TABLE C6MartPeriodico.AREE_MONITORATE (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, Need_Area VARCHAR(10) NOT NULL, Need_Estesa VARCHAR(100) NOT NULL,
    Nome_Progetto VARCHAR(100) NULL, areaprogettosottomonitoraggio TINYINT(1) NULL, Ordinamento_Progetto INT NULL
);
DROP PROCEDURE IF EXISTS C6MartPeriodico.Gestione_ProdottiProtetti;
CREATE PROCEDURE C6MartPeriodico.Gestione_ProdottiProtetti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.TipoParagrafo, p.TipoProdotto, p.DescrizioneProdotto, p.Contratto FROM C6MartPeriodico.PRODOTTI_PROTETTI p
    WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale;
DROP PROCEDURE IF EXISTS C6MartPeriodico.Gestione_Bonus;
CREATE PROCEDURE C6MartPeriodico.Gestione_Bonus(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT p.TipoProdotto, p.DescrizioneProdotto, p.Contratto, p.Bonus FROM C6MartPeriodico.PRODOTTI_PROTETTI p
    WHERE p.Rete = Rete AND p.CodiceFiscale = CodiceFiscale AND p.Bonus IS NOT NULL;
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_AreeMonitorate;
CREATE PROCEDURE C6MartPeriodico.PL_AreeMonitorate(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.Need_Area, a.Need_Estesa, a.Nome_Progetto, a.areaprogettosottomonitoraggio, a.Ordinamento_Progetto
    FROM C6MartPeriodico.AREE_MONITORATE a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale ORDER BY a.Ordinamento_Progetto;

-- Periodic threads (UtilityBusinessLayer.bg): wealth by need area and project, products not associated with a project,
-- negative current accounts. The clients hold everything in the liquidity area and no negative account.
DROP TABLE IF EXISTS C6MartPeriodico.AREE_BISOGNO;
CREATE TABLE C6MartPeriodico.AREE_BISOGNO (
    Rete VARCHAR(5) NOT NULL, CodiceFiscale VARCHAR(16) NOT NULL, NEED_AREA VARCHAR(10) NOT NULL, NOME_PROGETTO VARCHAR(100) NULL,
    CONTROVALOREATTUALE DECIMAL(18,2) NOT NULL, VAR_NEEDAREA DECIMAL(18,2) NOT NULL, VAR_NEEDAREASTRING VARCHAR(20) NULL,
    ORDINAMENTO_PROGETTO INT NOT NULL
);
INSERT INTO C6MartPeriodico.AREE_BISOGNO
SELECT p.Rete, p.CodiceFiscale, 'Liq', NULL, p.BFCTV, 0.00, NULL, 1 FROM C6Mart.PATRIMONIO_CLIENTI p;
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S82DatiSintetici;
CREATE PROCEDURE C6MartPeriodico.PL_S82DatiSintetici(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.NEED_AREA, a.CONTROVALOREATTUALE, a.VAR_NEEDAREA, a.VAR_NEEDAREASTRING, a.ORDINAMENTO_PROGETTO FROM C6MartPeriodico.AREE_BISOGNO a
    WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale AND a.NOME_PROGETTO IS NULL;
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S82BisDatiSintetici;
CREATE PROCEDURE C6MartPeriodico.PL_S82BisDatiSintetici(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.NEED_AREA, a.NOME_PROGETTO, a.CONTROVALOREATTUALE, a.VAR_NEEDAREA, a.VAR_NEEDAREASTRING, a.ORDINAMENTO_PROGETTO
    FROM C6MartPeriodico.AREE_BISOGNO a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale AND a.NOME_PROGETTO IS NOT NULL;
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_Prodotti_Non_Associati_Area_Inv;
CREATE PROCEDURE C6MartPeriodico.PL_Prodotti_Non_Associati_Area_Inv(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT a.NEED_AREA, a.NOME_PROGETTO, a.CONTROVALOREATTUALE, a.VAR_NEEDAREA AS var_needarea, a.VAR_NEEDAREASTRING AS var_needareaString,
           a.ORDINAMENTO_PROGETTO
    FROM C6MartPeriodico.AREE_BISOGNO a WHERE a.Rete = Rete AND a.CodiceFiscale = CodiceFiscale AND a.NEED_AREA = 'NA';

DROP PROCEDURE IF EXISTS C6Mart.PL_GetClientNegativeCurrentAccountsValue;
CREATE PROCEDURE C6Mart.PL_GetClientNegativeCurrentAccountsValue(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT COALESCE(SUM(c.Saldo), 0) FROM C6Mart.CONTI_CORRENTI c WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0;
DROP PROCEDURE IF EXISTS C6Mart.PL_GetClientSelfNegCurrentAccountValue;
CREATE PROCEDURE C6Mart.PL_GetClientSelfNegCurrentAccountValue(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT COALESCE(SUM(c.Saldo), 0) FROM C6Mart.CONTI_CORRENTI c
    WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0 AND c.Intermediario = 'BF';
DROP PROCEDURE IF EXISTS C6Mart.PL_GetClientSelfNegative;
CREATE PROCEDURE C6Mart.PL_GetClientSelfNegative(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT c.Conto AS CodInterno, c.Intermediario AS Descrizione, c.Saldo AS CTV FROM C6Mart.CONTI_CORRENTI c
    WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_GetClientNegativeCurrentAccountsValue;
CREATE PROCEDURE C6MartPeriodico.PL_GetClientNegativeCurrentAccountsValue(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT COALESCE(SUM(c.Saldo), 0) FROM C6Mart.CONTI_CORRENTI c WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0;
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_GetClientSelfNegCurrentAccountValue;
CREATE PROCEDURE C6MartPeriodico.PL_GetClientSelfNegCurrentAccountValue(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT COALESCE(SUM(c.Saldo), 0) FROM C6Mart.CONTI_CORRENTI c
    WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0 AND c.Intermediario = 'BF';
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_GetClientSelfNegative;
CREATE PROCEDURE C6MartPeriodico.PL_GetClientSelfNegative(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT c.Conto AS CodInterno, c.Intermediario AS Descrizione, c.Saldo AS CTV FROM C6Mart.CONTI_CORRENTI c
    WHERE c.Rete = Rete AND c.CodiceFiscale = CodiceFiscale AND c.Saldo < 0;
