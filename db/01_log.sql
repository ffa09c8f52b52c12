-- Log of the PDFs (001 LogFilePDF), MariaDB. GenericaC6Connection points at database GenericaC6,
-- PeriodicoConnection (appSetting Periodico=1) at GenericaC6Periodico, which has the same schema.
-- The stand-in stubs/SqlServer finds dbo.writeLogPDF / dbo.readLogPDF in the connection's database.
DROP DATABASE IF EXISTS GenericaC6;
CREATE DATABASE GenericaC6;
USE GenericaC6;

-- The codes of LogFilePDF.EventLog and their descriptions.
CREATE TABLE EventiLog (
    Tipo INT NOT NULL PRIMARY KEY,
    Evento VARCHAR(100) NOT NULL
);
INSERT INTO EventiLog VALUES
    (0, 'Generazione automatica report da parte di PB su C6'),
    (1, 'Generazione automatica diagnosi iniziale su C6'),
    (2, 'Generazione automatica report diagnostico periodico su C6'),
    (3, 'Ristampa automatica (generazione su Selecta)'),
    (4, 'Generazione lettera di accompagnamento (su Selecta)'),
    (5, 'Cambio stato del report da “da Verificare” a “Locked” (C6)'),
    (6, 'Cambio stato del report da “Unlocked” a “Locked” (C6)'),
    (7, 'Inserimento del report');

-- The PDFs (storico documenti) that IDImage points to.
CREATE TABLE StoricoDocumenti (
    IDImage INT NOT NULL PRIMARY KEY,
    Rete VARCHAR(100) NULL,
    CodiceFiscale VARCHAR(16) NULL,
    Nome VARCHAR(100) NULL,
    Cognome VARCHAR(100) NULL
);
INSERT INTO StoricoDocumenti VALUES (2, 'f', 'jgrijrggrw', 'marco', 'bianchi');

CREATE TABLE LogPDF (
    IDLog INT AUTO_INCREMENT PRIMARY KEY,
    Applicativo VARCHAR(50) NULL,
    Tipo INT NOT NULL,
    IDImage INT NULL,
    Nome VARCHAR(100) NULL,
    Cognome VARCHAR(100) NULL,
    Rete VARCHAR(100) NULL,
    PB VARCHAR(100) NULL,
    CodiceFiscale VARCHAR(16) NULL,
    Data_Inserimento DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
CREATE PROCEDURE writeLogPDF(IN Applicativo VARCHAR(50), IN Tipo INT, IN IDImage INT, IN Nome VARCHAR(100), IN Cognome VARCHAR(100),
    IN Rete VARCHAR(100), IN PB VARCHAR(100), IN cf VARCHAR(16))
BEGIN
    INSERT INTO LogPDF (Applicativo, Tipo, IDImage, Nome, Cognome, Rete, PB, CodiceFiscale) VALUES (Applicativo, Tipo, IDImage, Nome, Cognome, Rete, PB, cf);
END //

-- The entries of one PDF with the user who triggered each; a null Rete or cf does not filter.
CREATE PROCEDURE readLogPDF(IN Rete VARCHAR(100), IN IDImage INT, IN cf VARCHAR(16))
BEGIN
    SELECT E.Evento, L.Nome, L.Cognome, L.Data_Inserimento
    FROM LogPDF L
    JOIN StoricoDocumenti D ON D.IDImage = L.IDImage
    JOIN EventiLog E ON E.Tipo = L.Tipo
    WHERE L.IDImage = IDImage AND (Rete IS NULL OR L.Rete = Rete) AND (cf IS NULL OR L.CodiceFiscale = cf)
    ORDER BY L.Data_Inserimento, L.IDLog;
END //
DELIMITER ;

-- The same schema for the periodic reports.
DROP DATABASE IF EXISTS GenericaC6Periodico;
CREATE DATABASE GenericaC6Periodico;
USE GenericaC6Periodico;
CREATE TABLE EventiLog LIKE GenericaC6.EventiLog;
INSERT INTO EventiLog SELECT * FROM GenericaC6.EventiLog;
CREATE TABLE StoricoDocumenti LIKE GenericaC6.StoricoDocumenti;
INSERT INTO StoricoDocumenti SELECT * FROM GenericaC6.StoricoDocumenti;
CREATE TABLE LogPDF LIKE GenericaC6.LogPDF;

DELIMITER //
CREATE PROCEDURE writeLogPDF(IN Applicativo VARCHAR(50), IN Tipo INT, IN IDImage INT, IN Nome VARCHAR(100), IN Cognome VARCHAR(100),
    IN Rete VARCHAR(100), IN PB VARCHAR(100), IN cf VARCHAR(16))
BEGIN
    INSERT INTO LogPDF (Applicativo, Tipo, IDImage, Nome, Cognome, Rete, PB, CodiceFiscale) VALUES (Applicativo, Tipo, IDImage, Nome, Cognome, Rete, PB, cf);
END //

CREATE PROCEDURE readLogPDF(IN Rete VARCHAR(100), IN IDImage INT, IN cf VARCHAR(16))
BEGIN
    SELECT E.Evento, L.Nome, L.Cognome, L.Data_Inserimento
    FROM LogPDF L
    JOIN StoricoDocumenti D ON D.IDImage = L.IDImage
    JOIN EventiLog E ON E.Tipo = L.Tipo
    WHERE L.IDImage = IDImage AND (Rete IS NULL OR L.Rete = Rete) AND (cf IS NULL OR L.CodiceFiscale = cf)
    ORDER BY L.Data_Inserimento, L.IDLog;
END //
DELIMITER ;
