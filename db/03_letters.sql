-- Letters of 004 PDFGeneratorLetteraBenvenuto (MariaDB; SQL Server [C6Mart].X = database C6Mart, [C6MartPeriodico].X =
-- database C6MartPeriodico, dbo.X = the connection's database, C6Mart): the template configuration, the letters to send
-- (texts by letter code, clients' names and addresses) and the error log written by UT_INSERT_ERROR.
CREATE DATABASE IF NOT EXISTS C6Mart;
CREATE DATABASE IF NOT EXISTS C6MartPeriodico;

-- Template paths (relative to the working folder) and colours (0-255) by network, periodic flag and contract kind.
DROP TABLE IF EXISTS C6Mart.TEMPLATE_PDF;
CREATE TABLE C6Mart.TEMPLATE_PDF (
    Rete VARCHAR(5) NOT NULL,
    Trimestrale INT NOT NULL,
    Tipo INT NOT NULL,
    TemplateReportPath VARCHAR(260) NOT NULL,
    TemplateCopertinaPath VARCHAR(260) NOT NULL,
    TemplateGlossarioPath VARCHAR(260) NOT NULL,
    TemplateWelcomeLetterPath VARCHAR(260) NOT NULL,
    ReportTypeFontColor_R INT NOT NULL, ReportTypeFontColor_G INT NOT NULL, ReportTypeFontColor_B INT NOT NULL,
    ChapterBackground_R INT NOT NULL, ChapterBackground_G INT NOT NULL, ChapterBackground_B INT NOT NULL,
    ChapterFontColor_R INT NOT NULL, ChapterFontColor_G INT NOT NULL, ChapterFontColor_B INT NOT NULL,
    TableHeaderFontColor_R INT NOT NULL, TableHeaderFontColor_G INT NOT NULL, TableHeaderFontColor_B INT NOT NULL,
    PRIMARY KEY (Rete, Trimestrale, Tipo)
);
INSERT INTO C6Mart.TEMPLATE_PDF
SELECT r.Rete, 0, t.Tipo, 'TemplateLettera.pdf', 'TemplateLettera.pdf', 'TemplateLettera.pdf', 'TemplateLettera.pdf',
       0, 51, 102,  232, 236, 237,  0, 51, 102,  255, 255, 255
FROM (SELECT 'S' AS Rete UNION ALL SELECT 'F') r
CROSS JOIN (SELECT 0 AS Tipo UNION ALL SELECT 1 UNION ALL SELECT 2) t;

DROP PROCEDURE IF EXISTS C6Mart.GetPDFTemplateConfiguration;
CREATE PROCEDURE C6Mart.GetPDFTemplateConfiguration(IN Rete VARCHAR(5), IN Trimestrale INT, IN Tipo INT)
    SELECT t.* FROM C6Mart.TEMPLATE_PDF t WHERE t.Rete = Rete AND t.Trimestrale = Trimestrale AND t.Tipo = Tipo;

-- The clients who get letters.
DROP TABLE IF EXISTS C6Mart.CLIENTI_LETTERE;
CREATE TABLE C6Mart.CLIENTI_LETTERE (
    cf VARCHAR(16) NOT NULL,
    rete VARCHAR(5) NOT NULL,
    appellativo VARCHAR(50) NOT NULL,
    nome VARCHAR(100) NOT NULL,
    cognome VARCHAR(100) NOT NULL,
    via VARCHAR(200) NOT NULL,
    cap VARCHAR(10) NOT NULL,
    localita VARCHAR(100) NOT NULL,
    provincia VARCHAR(5) NOT NULL,
    PRIMARY KEY (cf, rete)
);
INSERT INTO C6Mart.CLIENTI_LETTERE VALUES
    ('RSSMRA70A01L219X', 'S', 'Gentile Signor', 'Mario', 'Rossi', 'Via Roma 1', '10121', 'Torino', 'TO'),
    ('BNCLRA80B41F205Y', 'F', 'Gentile Signora', 'Laura', 'Bianchi', 'Corso Buenos Aires 12', '20124', 'Milano', 'MI'),
    ('VRDGPP65C15H501Z', 'S', 'Gentile Signor', 'Giuseppe', 'Verdi', 'Piazza Navona 5', '00186', 'Roma', '');

-- The letter texts by letter code, one row per page, in each schema.
DROP TABLE IF EXISTS C6Mart.TESTI_LETTERE;
CREATE TABLE C6Mart.TESTI_LETTERE (
    codiceLettera INT NOT NULL,
    pagina INT NOT NULL,
    oggetto VARCHAR(500) NOT NULL,
    testo TEXT NOT NULL,
    firma VARCHAR(500) NOT NULL,
    PRIMARY KEY (codiceLettera, pagina)
);
DROP TABLE IF EXISTS C6MartPeriodico.TESTI_LETTERE;
CREATE TABLE C6MartPeriodico.TESTI_LETTERE LIKE C6Mart.TESTI_LETTERE;

-- Welcome letters (302/303 Old and Affluent, 306/307 Private; S first) and reprints (5 for S, 6 otherwise).
INSERT INTO C6Mart.TESTI_LETTERE
SELECT c.codice, 1, '<b>Oggetto: benvenuto nel servizio di consulenza</b>',
       'Gentile Cliente,\r\nla ringraziamo per aver scelto il nostro servizio di consulenza in materia di investimenti, di collocamento e di distribuzione. Il suo private banker¹ la accompagnerà nella definizione degli obiettivi e nella scelta dei prodotti più adatti al suo profilo.\r\nIn allegato trova il primo <b>report di diagnosi</b> del suo patrimonio, che riceverà aggiornato ogni trimestre.\r\nCordiali saluti.',
       'Relazione Clientela\r\nIl Responsabile'
FROM (SELECT 302 AS codice UNION ALL SELECT 303 UNION ALL SELECT 306 UNION ALL SELECT 307) c;
INSERT INTO C6Mart.TESTI_LETTERE
SELECT c.codice, 1, '<b>Oggetto: ristampa della lettera di benvenuto</b>',
       'Gentile Cliente,\r\ncome da lei richiesto le inviamo nuovamente la lettera che accompagna il servizio di consulenza in materia di investimenti, di collocamento e di distribuzione, con il report aggiornato alla data odierna.\r\nCordiali saluti.',
       'Relazione Clientela'
FROM (SELECT 5 AS codice UNION ALL SELECT 6) c;

-- Periodic cover letters (Diagnosi 109/110/111 for S, 106/107/118 otherwise; Monitoraggio 103/104/105 for S,
-- 100/101/102 otherwise), the commercial letter 301 (two pages) and the errata corrige 601 (F) / 602.
INSERT INTO C6MartPeriodico.TESTI_LETTERE
SELECT c.codice, 1, '<b>Oggetto: il suo report trimestrale</b>',
       'Gentile Cliente,\r\nle inviamo il report trimestrale del servizio di consulenza, che illustra l''andamento del suo patrimonio e la coerenza degli investimenti con il suo profilo di rischio. Il suo private banker¹ resta a disposizione per commentarne i contenuti.\r\nCordiali saluti.',
       'Relazione Clientela'
FROM (SELECT 100 AS codice UNION ALL SELECT 101 UNION ALL SELECT 102 UNION ALL SELECT 103 UNION ALL SELECT 104 UNION ALL SELECT 105
      UNION ALL SELECT 106 UNION ALL SELECT 107 UNION ALL SELECT 109 UNION ALL SELECT 110 UNION ALL SELECT 111 UNION ALL SELECT 118) c;
INSERT INTO C6MartPeriodico.TESTI_LETTERE VALUES
    (301, 1, '<b>Oggetto: le nuove soluzioni di investimento</b>',
     'Gentile Cliente,\r\nsiamo lieti di presentarle le nuove soluzioni di investimento riservate ai clienti del servizio di consulenza, descritte nella pagina che segue.\r\nCordiali saluti.',
     'Direzione Commerciale'),
    (301, 2, '<b>Le soluzioni in sintesi</b>',
     '<b>Gestioni patrimoniali</b>: linee con profili di rischio crescenti.\r\n<b>Polizze</b>: soluzioni assicurative a capitale protetto.\r\nIl suo private banker¹ è a disposizione per ogni approfondimento.',
     'Direzione Commerciale'),
    (601, 1, '<b>Oggetto: errata corrige</b>',
     'Gentile Cliente,\r\nnel report trimestrale che le abbiamo inviato alcuni valori del patrimonio erano errati. Le inviamo il report corretto, che sostituisce il precedente. Ci scusiamo per l''inconveniente.\r\nCordiali saluti.',
     'Relazione Clientela'),
    (602, 1, '<b>Oggetto: errata corrige</b>',
     'Gentile Cliente,\r\nnel report trimestrale che le abbiamo inviato alcuni valori del patrimonio erano errati. Le inviamo il report corretto, che sostituisce il precedente. Ci scusiamo per l''inconveniente.\r\nCordiali saluti.',
     'Relazione Clientela');

-- The letter rows of one client for one letter code: text, address, names, greeting, subject, signature, page.
-- idReport and tipoReport are taken and not needed: the code already tells the letter.
DROP PROCEDURE IF EXISTS C6Mart.GESTIONE_SELECT_LETTERE_DA_INVIARE;
CREATE PROCEDURE C6Mart.GESTIONE_SELECT_LETTERE_DA_INVIARE(IN rete VARCHAR(5), IN cf VARCHAR(16), IN codiceLettera SMALLINT, IN idReport INT, IN tipoReport VARCHAR(20))
    SELECT t.testo, c.via, c.cap, c.localita, c.provincia, c.nome, c.cognome, c.appellativo, t.oggetto, t.firma, t.pagina
    FROM C6Mart.CLIENTI_LETTERE c JOIN C6Mart.TESTI_LETTERE t ON t.codiceLettera = codiceLettera
    WHERE c.cf = cf AND c.rete = rete ORDER BY t.pagina;

DROP PROCEDURE IF EXISTS C6MartPeriodico.GESTIONE_SELECT_LETTERE_DA_INVIARE;
CREATE PROCEDURE C6MartPeriodico.GESTIONE_SELECT_LETTERE_DA_INVIARE(IN rete VARCHAR(5), IN cf VARCHAR(16), IN codiceLettera SMALLINT, IN idReport INT, IN tipoReport VARCHAR(20))
    SELECT t.testo, c.via, c.cap, c.localita, c.provincia, c.nome, c.cognome, c.appellativo, t.oggetto, t.firma, t.pagina
    FROM C6Mart.CLIENTI_LETTERE c JOIN C6MartPeriodico.TESTI_LETTERE t ON t.codiceLettera = codiceLettera
    WHERE c.cf = cf AND c.rete = rete ORDER BY t.pagina;

-- Errors of the batch programs (004, 009).
DROP TABLE IF EXISTS C6Mart.UT_ERROR;
CREATE TABLE C6Mart.UT_ERROR (
    id INT AUTO_INCREMENT PRIMARY KEY,
    codiceErrore INT NULL,
    descrizioErrore TEXT NULL,
    dataTime DATETIME NULL,
    localeID VARCHAR(50) NULL,
    descrizionePackage VARCHAR(200) NULL,
    nomePackage VARCHAR(200) NULL
);

DROP PROCEDURE IF EXISTS C6Mart.UT_INSERT_ERROR;
CREATE PROCEDURE C6Mart.UT_INSERT_ERROR(IN codiceErrore INT, IN descrizioErrore TEXT, IN dataTime DATETIME, IN localeID VARCHAR(50),
                                        IN descrizionePackage VARCHAR(200), IN nomePackage VARCHAR(200))
    INSERT INTO C6Mart.UT_ERROR (codiceErrore, descrizioErrore, dataTime, localeID, descrizionePackage, nomePackage)
    VALUES (codiceErrore, descrizioErrore, dataTime, localeID, descrizionePackage, nomePackage);
