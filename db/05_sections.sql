-- Sections of the report models: template rows for the section codes that 04_reports.sql does not list, and one
-- data procedure per section, returning a few rows with the columns its DSS* class reads, for the clients of the data.
-- Each procedure lives in C6Mart (Periodico=0); its C6MartPeriodico namesake (Periodico=1 and the fixed periodic names
-- of the code) calls it. Sections that need the periodic figures of the client are listed in the periodic models only.
-- The bits that the sections cast to bool (a BIT(1) column comes back as bit).
CREATE TABLE IF NOT EXISTS C6Mart.VALORI_BIT (v BIT(1) NOT NULL);
DELETE FROM C6Mart.VALORI_BIT;
INSERT INTO C6Mart.VALORI_BIT VALUES (0), (1);
-- Colours of the intermediaries, asset classes and credit-risk classes of the section data (sp_getColors).
INSERT IGNORE INTO C6Mart.COLORI VALUES
    ('BF', 'Intermediario', 0, 51, 102, 'Banca'), ('Banca Alfa', 'Intermediario', 102, 153, 204, 'Banca Alfa'),
    ('Terzi', 'Intermediario', 153, 204, 255, 'Terzi'), ('LIQ', 'MacroAssetClass', 0, 102, 153, 'Liquidità'),
    ('OBB', 'MacroAssetClass', 51, 153, 102, 'Obbligazionario'), ('AZI', 'MacroAssetClass', 204, 102, 0, 'Azionario'),
    ('LIQ', 'AssetClass', 0, 102, 153, 'Liquidità'), ('OBB', 'AssetClass', 51, 153, 102, 'Obbligazionario'),
    ('AZI', 'AssetClass', 204, 102, 0, 'Azionario'), ('1', 'Classi Rischio Credito', 0, 153, 0, 'Classe 1'),
    ('2', 'Classi Rischio Credito', 153, 204, 0, 'Classe 2'), ('3', 'Classi Rischio Credito', 255, 204, 0, 'Classe 3'),
    ('4', 'Classi Rischio Credito', 255, 102, 0, 'Classe 4'), ('NA', 'Classi Rischio Credito', 153, 153, 153, 'n.a.');

-- Procedures that the sections call by a fixed name, and those that several sections share.
-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S43ContoCorrenteBF;
CREATE PROCEDURE C6Mart.PL_S43ContoCorrenteBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT '31/03/2026' AS datadiSottoscrizione, 'conto 1' AS conto, 50000.00 AS ControValore, 50000.00 AS SALDO_DISPONIBILE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S43ContoCorrenteBF;
CREATE PROCEDURE C6MartPeriodico.PL_S43ContoCorrenteBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S43ContoCorrenteBF(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S43LineaSelfBF;
CREATE PROCEDURE C6Mart.PL_S43LineaSelfBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'NumContratto 1' AS NumContratto, 50000.00 AS ControValore, '31/03/2026' AS DataSott, 'Linea Self Bilanciata' AS NomeProdotto, 'CodInterno 1' AS CodInterno, 'CodSottoprodotto 1' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S43LineaSelfBF;
CREATE PROCEDURE C6MartPeriodico.PL_S43LineaSelfBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S43LineaSelfBF(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_SavingMap;
CREATE PROCEDURE C6Mart.PL_SavingMap(IN Rete VARCHAR(5), IN CodFis VARCHAR(16), IN CodConf VARCHAR(30))
    SELECT 0 AS SavingMap FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodFis;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_SavingMap;
CREATE PROCEDURE C6MartPeriodico.PL_SavingMap(IN Rete VARCHAR(5), IN CodFis VARCHAR(16), IN CodConf VARCHAR(30))
    CALL C6Mart.PL_SavingMap(Rete, CodFis, CodConf);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_D_S178CasiParticolari;
CREATE PROCEDURE C6Mart.PL_D_S178CasiParticolari(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 1 AS ID, 'Testo 1' AS Testo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale AND 1 = 0;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_D_S178CasiParticolari;
CREATE PROCEDURE C6MartPeriodico.PL_D_S178CasiParticolari(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_D_S178CasiParticolari(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S170LimitiMassimi;
CREATE PROCEDURE C6Mart.PL_S170LimitiMassimi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT '3' AS RischioCreditoMassimo, '9,50' AS varMassimo, 'Media' AS Complessita FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S170LimitiMassimi;
CREATE PROCEDURE C6MartPeriodico.PL_S170LimitiMassimi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S170LimitiMassimi(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S172ProtezioneCapitaleLineeProdotti;
CREATE PROCEDURE C6Mart.PL_S172ProtezioneCapitaleLineeProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Linea Protetta Prudente' AS Linea, 'F000456-01' AS Contratto, 20000.00 AS VersatoNetto, 21000.00 AS Controvalore, 6300.00 AS ComponentePerformance, 14700.00 AS ComponenteProtezione, 16000.00 AS ControvaloreProtetto, '31/03/2026' AS DataRiferimento, 30.00 AS PercentualePerformance, 70.00 AS PercentualeProtezione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea Protetta Dinamica' AS Linea, 'F000456-02' AS Contratto, 10000.00 AS VersatoNetto, 10500.00 AS Controvalore, 4200.00 AS ComponentePerformance, 6300.00 AS ComponenteProtezione, 8000.00 AS ControvaloreProtetto, '30/06/2026' AS DataRiferimento, 40.00 AS PercentualePerformance, 60.00 AS PercentualeProtezione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S172ProtezioneCapitaleLineeProdotti;
CREATE PROCEDURE C6MartPeriodico.PL_S172ProtezioneCapitaleLineeProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S172ProtezioneCapitaleLineeProdotti(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S83DatiRendimento;
CREATE PROCEDURE C6Mart.PL_S83DatiRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 21000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 22500.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 22000.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 23100.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 23800.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 20150.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 20300.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 20250.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 20450.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 20600.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S83DatiRendimento;
CREATE PROCEDURE C6MartPeriodico.PL_S83DatiRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S83DatiRendimento(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S134MonitoraggioLiquidita;
CREATE PROCEDURE C6Mart.PL_MP_S134MonitoraggioLiquidita(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 21000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 22500.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 22000.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 23100.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 23800.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 20150.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 20300.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 20250.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 20450.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 20600.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S134MonitoraggioLiquidita;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S134MonitoraggioLiquidita(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S134MonitoraggioLiquidita(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S134BISMonitoraggioLiqInv;
CREATE PROCEDURE C6Mart.PL_MP_S134BISMonitoraggioLiqInv(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 21000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 22500.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 22000.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 23100.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 23800.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 20150.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 20300.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 20250.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 20450.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 20600.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S134BISMonitoraggioLiqInv;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S134BISMonitoraggioLiqInv(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S134BISMonitoraggioLiqInv(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S84ControvaloreRisorseApportate;
CREATE PROCEDURE C6Mart.PL_S84ControvaloreRisorseApportate(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 21000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 22500.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 22000.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 23100.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 23800.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 20150.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 20300.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 20250.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 20450.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 20600.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S84ControvaloreRisorseApportate;
CREATE PROCEDURE C6MartPeriodico.PL_S84ControvaloreRisorseApportate(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S84ControvaloreRisorseApportate(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S135MonitoraggioInvestimento;
CREATE PROCEDURE C6Mart.PL_S135MonitoraggioInvestimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 21000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 22500.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 22000.00 AS controvalore, 22000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 23100.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 23800.00 AS controvaloremonitorato, 23000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 5000.00 AS apportosuccessivo, 2000.00 AS liquidazioni, 300.00 AS cedoleedividendi, 500.00 AS minusplusareaprogetto, 3.48 AS rendimento_attuale, 2.75 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Liq' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 23800.00 AS controvalore, 23000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-06-30' AS datavalorizzazione, 20000.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-09-30' AS datavalorizzazione, 20150.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2025-12-31' AS datavalorizzazione, 20300.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-03-31' AS datavalorizzazione, 20250.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-06-30' AS datavalorizzazione, 20450.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto, '30/06/2025' AS DataAttivazioneMonitoraggio, '30/09/2026' AS datacontrovalore, 20600.00 AS controvaloremonitorato, 20000.00 AS risorseapportate, 20000.00 AS apportoiniziale, 0.00 AS apportosuccessivo, 0.00 AS liquidazioni, 0.00 AS cedoleedividendi, 600.00 AS minusplusareaprogetto, 3.00 AS rendimento_attuale, 2.40 AS rendimento_annualizzato, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS cf_rendim_non_rappr, 'Inv' AS need_area, DATE '2026-09-30' AS datavalorizzazione, 20600.00 AS controvalore, 20000.00 AS risorseassociate FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S135MonitoraggioInvestimento;
CREATE PROCEDURE C6MartPeriodico.PL_S135MonitoraggioInvestimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S135MonitoraggioInvestimento(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S85RendimentoPortafoglio;
CREATE PROCEDURE C6Mart.PL_S85RendimentoPortafoglio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, DATE '2025-12-31' AS DATA_CONO, DATE '2025-12-31' AS DATA_MONIT, 12 AS ORIZZONTE_MESI, 2.00 AS OTTIMISTICO, -1.00 AS PESSIMISTICO, 0.50 AS RENDIMENTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, DATE '2026-03-31' AS DATA_CONO, DATE '2026-03-31' AS DATA_MONIT, 12 AS ORIZZONTE_MESI, 4.00 AS OTTIMISTICO, -2.00 AS PESSIMISTICO, 1.20 AS RENDIMENTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, DATE '2026-06-30' AS DATA_CONO, DATE '2026-06-30' AS DATA_MONIT, 12 AS ORIZZONTE_MESI, 6.00 AS OTTIMISTICO, -3.00 AS PESSIMISTICO, 2.10 AS RENDIMENTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto, DATE '2026-09-30' AS DATA_CONO, DATE '2026-09-30' AS DATA_MONIT, 12 AS ORIZZONTE_MESI, 8.00 AS OTTIMISTICO, -4.00 AS PESSIMISTICO, 3.48 AS RENDIMENTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S85RendimentoPortafoglio;
CREATE PROCEDURE C6MartPeriodico.PL_S85RendimentoPortafoglio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S85RendimentoPortafoglio(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S76AlternativaPatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6Mart.PL_S76AlternativaPatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS needarea, 'Default' AS progetto, 1 AS ord_progetto, 0.00 AS controvalore FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS needarea, 'Progetto investimento' AS progetto, 2 AS ord_progetto, 0.00 AS controvalore FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S76AlternativaPatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6MartPeriodico.PL_S76AlternativaPatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S76AlternativaPatrimonioNonRappresentabileAssettClass(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S174Bonus;
CREATE PROCEDURE C6Mart.PL_MP_S174Bonus(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Capitale Protetto 80' AS DES_PROD, 'F000456-33' AS COD_CONF, 15000.00 AS CTV, '30/09/2026' AS DT_TRIM, 'Bonus di mantenimento' AS DESBONUS_M, 50.00 AS BONUS_M, '30/09/2026' AS DTDEC_M, 'Bonus quinto anno' AS DESBONUS_5, 150.00 AS BONUS_5, '30/09/2026' AS DTDEC_5, 'Bonus decimo anno' AS DESBONUS_10, 300.00 AS BONUS_10, '30/09/2026' AS DTDEC_10, 'COD_PROD 1' AS COD_PROD, 5.250 AS QUOTA, 2857.143 AS NUMEROQUOTE, 15000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'Valore massimo raggiunto' AS DES_MAX, '5,600' AS QUOTA_MAX, '80,00' AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'Valore protetto' AS DES_PROT, 4.200 AS QUOTA_PROT, 2857.143 AS NUMEROQUOTE_PROT, 12000.00 AS CONTROVALORE_PROT, 'Fondo Capitale Protetto 80' AS DES_PROD_TIT, '30/09/2026' AS DTTRIM, '30/09/2026' AS DTRIFE, 'F' AS RETE, 'BNCLRA80B41F205Y' AS CODFIS, 'Fondo Capitale Protetto 80' AS DESPROD, 'CODMAN 1' AS CODMAN, 'F000456-33' AS CODCONF, 'CODPROD 1' AS CODPROD, 'SUBPROD 1' AS SUBPROD, 'IT0001234567' AS ISIN, 5.250 AS PREZZO, 2857.143 AS QUOTE, 5.600 AS PREZZOMAX, '30/09/2026' AS DTPREZZOMAX, 'Valore massimo raggiunto' AS DESMAX, 4.200 AS PREZZOPROT, 12000.00 AS CTRVIMPPROT, 'Valore protetto' AS DESPROT, 'Fondo Capitale Protetto 80' AS DESPRODTIT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S174Bonus;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S174Bonus(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S174Bonus(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S173CapitaleProtetto;
CREATE PROCEDURE C6Mart.PL_MP_S173CapitaleProtetto(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Capitale Protetto 80' AS DES_PROD, 'F000456-33' AS COD_CONF, 15000.00 AS CTV, '30/09/2026' AS DT_TRIM, 'Bonus di mantenimento' AS DESBONUS_M, 50.00 AS BONUS_M, '30/09/2026' AS DTDEC_M, 'Bonus quinto anno' AS DESBONUS_5, 150.00 AS BONUS_5, '30/09/2026' AS DTDEC_5, 'Bonus decimo anno' AS DESBONUS_10, 300.00 AS BONUS_10, '30/09/2026' AS DTDEC_10, 'COD_PROD 1' AS COD_PROD, 5.250 AS QUOTA, 2857.143 AS NUMEROQUOTE, 15000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'Valore massimo raggiunto' AS DES_MAX, '5,600' AS QUOTA_MAX, '80,00' AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'Valore protetto' AS DES_PROT, 4.200 AS QUOTA_PROT, 2857.143 AS NUMEROQUOTE_PROT, 12000.00 AS CONTROVALORE_PROT, 'Fondo Capitale Protetto 80' AS DES_PROD_TIT, '30/09/2026' AS DTTRIM, '30/09/2026' AS DTRIFE, 'F' AS RETE, 'BNCLRA80B41F205Y' AS CODFIS, 'Fondo Capitale Protetto 80' AS DESPROD, 'CODMAN 1' AS CODMAN, 'F000456-33' AS CODCONF, 'CODPROD 1' AS CODPROD, 'SUBPROD 1' AS SUBPROD, 'IT0001234567' AS ISIN, 5.250 AS PREZZO, 2857.143 AS QUOTE, 5.600 AS PREZZOMAX, '30/09/2026' AS DTPREZZOMAX, 'Valore massimo raggiunto' AS DESMAX, 4.200 AS PREZZOPROT, 12000.00 AS CTRVIMPPROT, 'Valore protetto' AS DESPROT, 'Fondo Capitale Protetto 80' AS DESPRODTIT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S173CapitaleProtetto;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S173CapitaleProtetto(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S173CapitaleProtetto(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S173FOI80;
CREATE PROCEDURE C6Mart.PL_MP_S173FOI80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Capitale Protetto 80' AS DES_PROD, 'F000456-33' AS COD_CONF, 15000.00 AS CTV, '30/09/2026' AS DT_TRIM, 'Bonus di mantenimento' AS DESBONUS_M, 50.00 AS BONUS_M, '30/09/2026' AS DTDEC_M, 'Bonus quinto anno' AS DESBONUS_5, 150.00 AS BONUS_5, '30/09/2026' AS DTDEC_5, 'Bonus decimo anno' AS DESBONUS_10, 300.00 AS BONUS_10, '30/09/2026' AS DTDEC_10, 'COD_PROD 1' AS COD_PROD, 5.250 AS QUOTA, 2857.143 AS NUMEROQUOTE, 15000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'Valore massimo raggiunto' AS DES_MAX, '5,600' AS QUOTA_MAX, '80,00' AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'Valore protetto' AS DES_PROT, 4.200 AS QUOTA_PROT, 2857.143 AS NUMEROQUOTE_PROT, 12000.00 AS CONTROVALORE_PROT, 'Fondo Capitale Protetto 80' AS DES_PROD_TIT, '30/09/2026' AS DTTRIM, '30/09/2026' AS DTRIFE, 'F' AS RETE, 'BNCLRA80B41F205Y' AS CODFIS, 'Fondo Capitale Protetto 80' AS DESPROD, 'CODMAN 1' AS CODMAN, 'F000456-33' AS CODCONF, 'CODPROD 1' AS CODPROD, 'SUBPROD 1' AS SUBPROD, 'IT0001234567' AS ISIN, 5.250 AS PREZZO, 2857.143 AS QUOTE, 5.600 AS PREZZOMAX, '30/09/2026' AS DTPREZZOMAX, 'Valore massimo raggiunto' AS DESMAX, 4.200 AS PREZZOPROT, 12000.00 AS CTRVIMPPROT, 'Valore protetto' AS DESPROT, 'Fondo Capitale Protetto 80' AS DESPRODTIT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S173FOI80;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S173FOI80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S173FOI80(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S137BISCapitaleProtetto;
CREATE PROCEDURE C6Mart.PL_MP_S137BISCapitaleProtetto(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Capitale Protetto 80' AS DES_PROD, 'F000456-33' AS COD_CONF, 15000.00 AS CTV, '30/09/2026' AS DT_TRIM, 'Bonus di mantenimento' AS DESBONUS_M, 50.00 AS BONUS_M, '30/09/2026' AS DTDEC_M, 'Bonus quinto anno' AS DESBONUS_5, 150.00 AS BONUS_5, '30/09/2026' AS DTDEC_5, 'Bonus decimo anno' AS DESBONUS_10, 300.00 AS BONUS_10, '30/09/2026' AS DTDEC_10, 'COD_PROD 1' AS COD_PROD, 5.250 AS QUOTA, 2857.143 AS NUMEROQUOTE, 15000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'Valore massimo raggiunto' AS DES_MAX, '5,600' AS QUOTA_MAX, '80,00' AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'Valore protetto' AS DES_PROT, 4.200 AS QUOTA_PROT, 2857.143 AS NUMEROQUOTE_PROT, 12000.00 AS CONTROVALORE_PROT, 'Fondo Capitale Protetto 80' AS DES_PROD_TIT, '30/09/2026' AS DTTRIM, '30/09/2026' AS DTRIFE, 'F' AS RETE, 'BNCLRA80B41F205Y' AS CODFIS, 'Fondo Capitale Protetto 80' AS DESPROD, 'CODMAN 1' AS CODMAN, 'F000456-33' AS CODCONF, 'CODPROD 1' AS CODPROD, 'SUBPROD 1' AS SUBPROD, 'IT0001234567' AS ISIN, 5.250 AS PREZZO, 2857.143 AS QUOTE, 5.600 AS PREZZOMAX, '30/09/2026' AS DTPREZZOMAX, 'Valore massimo raggiunto' AS DESMAX, 4.200 AS PREZZOPROT, 12000.00 AS CTRVIMPPROT, 'Valore protetto' AS DESPROT, 'Fondo Capitale Protetto 80' AS DESPRODTIT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S137BISCapitaleProtetto;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S137BISCapitaleProtetto(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S137BISCapitaleProtetto(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S137BIS_FOI80;
CREATE PROCEDURE C6Mart.PL_MP_S137BIS_FOI80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Capitale Protetto 80' AS DES_PROD, 'F000456-33' AS COD_CONF, 15000.00 AS CTV, '30/09/2026' AS DT_TRIM, 'Bonus di mantenimento' AS DESBONUS_M, 50.00 AS BONUS_M, '30/09/2026' AS DTDEC_M, 'Bonus quinto anno' AS DESBONUS_5, 150.00 AS BONUS_5, '30/09/2026' AS DTDEC_5, 'Bonus decimo anno' AS DESBONUS_10, 300.00 AS BONUS_10, '30/09/2026' AS DTDEC_10, 'COD_PROD 1' AS COD_PROD, 5.250 AS QUOTA, 2857.143 AS NUMEROQUOTE, 15000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'Valore massimo raggiunto' AS DES_MAX, '5,600' AS QUOTA_MAX, '80,00' AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'Valore protetto' AS DES_PROT, 4.200 AS QUOTA_PROT, 2857.143 AS NUMEROQUOTE_PROT, 12000.00 AS CONTROVALORE_PROT, 'Fondo Capitale Protetto 80' AS DES_PROD_TIT, '30/09/2026' AS DTTRIM, '30/09/2026' AS DTRIFE, 'F' AS RETE, 'BNCLRA80B41F205Y' AS CODFIS, 'Fondo Capitale Protetto 80' AS DESPROD, 'CODMAN 1' AS CODMAN, 'F000456-33' AS CODCONF, 'CODPROD 1' AS CODPROD, 'SUBPROD 1' AS SUBPROD, 'IT0001234567' AS ISIN, 5.250 AS PREZZO, 2857.143 AS QUOTE, 5.600 AS PREZZOMAX, '30/09/2026' AS DTPREZZOMAX, 'Valore massimo raggiunto' AS DESMAX, 4.200 AS PREZZOPROT, 12000.00 AS CTRVIMPPROT, 'Valore protetto' AS DESPROT, 'Fondo Capitale Protetto 80' AS DESPRODTIT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S137BIS_FOI80;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S137BIS_FOI80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S137BIS_FOI80(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S175LineaProtettaMultiramo;
CREATE PROCEDURE C6Mart.PL_MP_S175LineaProtettaMultiramo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Linea Protetta Multiramo' AS DescrizioneProdotto, 'F000456-31' AS Contratto, 30000.00 AS ControvaloreRiferimento, 9000.00 AS ComponentePerformance, 21000.00 AS ComponenteProtezione, 24000.00 AS ControvaloreProtetto, '30/09/2026' AS DataRiferimento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S175LineaProtettaMultiramo;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S175LineaProtettaMultiramo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S175LineaProtettaMultiramo(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S175BlueProtection;
CREATE PROCEDURE C6Mart.PL_MP_S175BlueProtection(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Blue Protection' AS DescrizioneProdotto, 'F000456-32' AS Contratto, 10000.00 AS ControvaloreRiferimento, 2500.00 AS ComponentePerformance, 7500.00 AS ComponenteProtezione, 8000.00 AS ControvaloreProtetto, '30/09/2026' AS DataRiferimento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S175BlueProtection;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S175BlueProtection(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S175BlueProtection(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S175WhiteProtection;
CREATE PROCEDURE C6Mart.PL_MP_S175WhiteProtection(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'White Protection' AS DescrizioneProdotto, 'F000456-34' AS Contratto, 10000.00 AS ControvaloreRiferimento, 3000.00 AS ComponentePerformance, 7000.00 AS ComponenteProtezione, 8000.00 AS ControvaloreProtetto, '30/09/2026' AS DataRiferimento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S175WhiteProtection;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S175WhiteProtection(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S175WhiteProtection(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S176EvoluzioneLineaProtettaMultiramo;
CREATE PROCEDURE C6Mart.PL_MP_S176EvoluzioneLineaProtettaMultiramo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Linea Protetta Multiramo' AS DescrizioneProdotto, 'F000456-31' AS Contratto, DATE '2025-06-30' AS DataSottoscrizione, 28000.00 AS Controvalore, 22400.00 AS ControvaloreProtetto, 28000.00 AS ControvaloreMonitorato, DATE '2025-12-31' AS DataRiferimento, DATE '2025-12-31' AS DataTrim FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea Protetta Multiramo' AS DescrizioneProdotto, 'F000456-31' AS Contratto, DATE '2025-06-30' AS DataSottoscrizione, 28900.00 AS Controvalore, 23120.00 AS ControvaloreProtetto, 28700.00 AS ControvaloreMonitorato, DATE '2026-03-31' AS DataRiferimento, DATE '2026-03-31' AS DataTrim FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea Protetta Multiramo' AS DescrizioneProdotto, 'F000456-31' AS Contratto, DATE '2025-06-30' AS DataSottoscrizione, 29500.00 AS Controvalore, 23600.00 AS ControvaloreProtetto, 29300.00 AS ControvaloreMonitorato, DATE '2026-06-30' AS DataRiferimento, DATE '2026-06-30' AS DataTrim FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea Protetta Multiramo' AS DescrizioneProdotto, 'F000456-31' AS Contratto, DATE '2025-06-30' AS DataSottoscrizione, 30000.00 AS Controvalore, 24000.00 AS ControvaloreProtetto, 30000.00 AS ControvaloreMonitorato, DATE '2026-09-30' AS DataRiferimento, DATE '2026-09-30' AS DataTrim FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S176EvoluzioneLineaProtettaMultiramo;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S176EvoluzioneLineaProtettaMultiramo(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S176EvoluzioneLineaProtettaMultiramo(Rete, CodiceFiscale);

-- S18: DSS18PatrimonioFinanziarioRischio
DROP PROCEDURE IF EXISTS C6Mart.PL_S18PatrimonioFinanziarioRischio;
CREATE PROCEDURE C6Mart.PL_S18PatrimonioFinanziarioRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, CAST(NULL AS CHAR) AS varBFString, CAST(NULL AS CHAR) AS varTerziString, 50.00 AS varBF, 50.00 AS coperturaBF, 50.00 AS varTerzi, 50.00 AS varComplessivo, CAST(NULL AS CHAR) AS varComplessivoString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, CAST(NULL AS CHAR) AS varBFString, CAST(NULL AS CHAR) AS varTerziString, 30.00 AS varBF, 30.00 AS coperturaBF, 30.00 AS varTerzi, 30.00 AS varComplessivo, CAST(NULL AS CHAR) AS varComplessivoString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, CAST(NULL AS CHAR) AS varBFString, CAST(NULL AS CHAR) AS varTerziString, 20.00 AS varBF, 20.00 AS coperturaBF, 20.00 AS varTerzi, 20.00 AS varComplessivo, CAST(NULL AS CHAR) AS varComplessivoString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S18PatrimonioFinanziarioRischio;
CREATE PROCEDURE C6MartPeriodico.PL_S18PatrimonioFinanziarioRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S18PatrimonioFinanziarioRischio(Rete, CodiceFiscale);

-- S47: DSS47ContoCorrenteBF
DROP PROCEDURE IF EXISTS C6Mart.PL_S47ContoCorrenteBF;
CREATE PROCEDURE C6Mart.PL_S47ContoCorrenteBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT '31/03/2026' AS datadiSottoscrizione, 'conto 1' AS conto, 50000.00 AS Controvalore, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 1' AS CreditRisk, CAST(NULL AS CHAR) AS VarString, 50.00 AS Var, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT '30/06/2026' AS datadiSottoscrizione, 'conto 2' AS conto, 30000.00 AS Controvalore, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 2' AS CreditRisk, CAST(NULL AS CHAR) AS VarString, 30.00 AS Var, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT '30/09/2026' AS datadiSottoscrizione, 'conto 3' AS conto, 20000.00 AS Controvalore, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 3' AS CreditRisk, CAST(NULL AS CHAR) AS VarString, 20.00 AS Var, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S47ContoCorrenteBF;
CREATE PROCEDURE C6MartPeriodico.PL_S47ContoCorrenteBF(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S47ContoCorrenteBF(Rete, CodiceFiscale);

-- S151: DSS151ProfiloDiRischio
DROP PROCEDURE IF EXISTS C6Mart.PL_S151ProfiloDiRischio;
CREATE PROCEDURE C6Mart.PL_S151ProfiloDiRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 50.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '31/03/2026' AS dataInizioValidita, '31/03/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 30.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/06/2026' AS dataInizioValidita, '30/06/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 20.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/09/2026' AS dataInizioValidita, '30/09/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S151ProfiloDiRischio;
CREATE PROCEDURE C6MartPeriodico.PL_S151ProfiloDiRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S151ProfiloDiRischio(Rete, CodiceFiscale);

-- S23: DSS23GradoCopertura
DROP PROCEDURE IF EXISTS C6Mart.PL_S23GradoCopertura;
CREATE PROCEDURE C6Mart.PL_S23GradoCopertura(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 50.00 AS varProfiloMax, 'BF' AS Intermediario, CAST(NULL AS CHAR) AS VarIntermediarioString, 50.00 AS VarIntermediario, CAST(NULL AS CHAR) AS varProfiloMaxString, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 1' AS CreditRisk, CAST(NULL AS CHAR) AS CreditRiskMaxString, 'CreditRiskMax 1' AS CreditRiskMax, 1 AS rispetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 30.00 AS varProfiloMax, 'BF' AS Intermediario, CAST(NULL AS CHAR) AS VarIntermediarioString, 30.00 AS VarIntermediario, CAST(NULL AS CHAR) AS varProfiloMaxString, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 2' AS CreditRisk, CAST(NULL AS CHAR) AS CreditRiskMaxString, 'CreditRiskMax 2' AS CreditRiskMax, 2 AS rispetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 20.00 AS varProfiloMax, 'Banca Alfa' AS Intermediario, CAST(NULL AS CHAR) AS VarIntermediarioString, 20.00 AS VarIntermediario, CAST(NULL AS CHAR) AS varProfiloMaxString, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 3' AS CreditRisk, CAST(NULL AS CHAR) AS CreditRiskMaxString, 'CreditRiskMax 3' AS CreditRiskMax, 3 AS rispetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S23GradoCopertura;
CREATE PROCEDURE C6MartPeriodico.PL_S23GradoCopertura(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S23GradoCopertura(Rete, CodiceFiscale);

-- S26: DSS26PatrimonioImmobiliare
DROP PROCEDURE IF EXISTS C6Mart.PL_S26PatrimonioImmobiliare;
CREATE PROCEDURE C6Mart.PL_S26PatrimonioImmobiliare(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Localita 1' AS Localita, 'Affitti 1' AS Affitti, 50000.00 AS Valore, 'DESCRIZIONE 1' AS DESCRIZIONE, 'TIPOLOGIA 1' AS TIPOLOGIA, 50.00 AS AFFITTOPERCEPITO, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Localita 2' AS Localita, 'Affitti 2' AS Affitti, 30000.00 AS Valore, 'DESCRIZIONE 2' AS DESCRIZIONE, 'TIPOLOGIA 2' AS TIPOLOGIA, 30.00 AS AFFITTOPERCEPITO, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Localita 3' AS Localita, 'Affitti 3' AS Affitti, 20000.00 AS Valore, 'DESCRIZIONE 3' AS DESCRIZIONE, 'TIPOLOGIA 3' AS TIPOLOGIA, 20.00 AS AFFITTOPERCEPITO, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S26PatrimonioImmobiliare;
CREATE PROCEDURE C6MartPeriodico.PL_S26PatrimonioImmobiliare(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S26PatrimonioImmobiliare(Rete, CodiceFiscale);

-- S27: DSS27AltroPatrimonio
DROP PROCEDURE IF EXISTS C6Mart.PL_S27AltroPatrimonio;
CREATE PROCEDURE C6Mart.PL_S27AltroPatrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Valore, 'DENOMINAZIONE 1' AS DENOMINAZIONE, 1 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Valore, 'DENOMINAZIONE 2' AS DENOMINAZIONE, 2 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Valore, 'DENOMINAZIONE 3' AS DENOMINAZIONE, 3 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S27AltroPatrimonio;
CREATE PROCEDURE C6MartPeriodico.PL_S27AltroPatrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S27AltroPatrimonio(Rete, CodiceFiscale);

-- S32: DSS32PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S32PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S32PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S32PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S32PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S32PatrimonioFinanziario(Rete, CodiceFiscale);

-- S37: DSS37PiramideModello
DROP PROCEDURE IF EXISTS C6Mart.PL_S37PiramideModello;
CREATE PROCEDURE C6Mart.PL_S37PiramideModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 100000.00 AS Totale, 'need_breve 1' AS need_breve, 100.00E0 AS totale_percentuale, 1 AS NumeroProgettiInv, 'Default' AS nome_progetto, 50.00 AS perc_need, 'orizz_temp 1' AS orizz_temp FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale, 'need_breve 2' AS need_breve, 100.00E0 AS totale_percentuale, 2 AS NumeroProgettiInv, 'Progetto investimento' AS nome_progetto, 30.00 AS perc_need, 'orizz_temp 2' AS orizz_temp FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale, 'need_breve 3' AS need_breve, 100.00E0 AS totale_percentuale, 3 AS NumeroProgettiInv, 'Default' AS nome_progetto, 20.00 AS perc_need, 'orizz_temp 3' AS orizz_temp FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S37PiramideModello;
CREATE PROCEDURE C6MartPeriodico.PL_S37PiramideModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S37PiramideModello(Rete, CodiceFiscale);

-- S42: DSS42RischioDiversificazione
DROP PROCEDURE IF EXISTS C6Mart.PL_S42RischioDiversificazione;
CREATE PROCEDURE C6Mart.PL_S42RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50.00 AS Copertura, 50000.00 AS patrimonio, 50.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 50.00 AS diversificazione, 3 AS profiloCode, 50.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30.00 AS Copertura, 30000.00 AS patrimonio, 30.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 30.00 AS diversificazione, 3 AS profiloCode, 30.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20.00 AS Copertura, 20000.00 AS patrimonio, 20.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 20.00 AS diversificazione, 3 AS profiloCode, 20.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S42RischioDiversificazione;
CREATE PROCEDURE C6MartPeriodico.PL_S42RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S42RischioDiversificazione(Rete, CodiceFiscale);

-- S43: DSS43ProdottiAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S43ProdottiAreeBisogno;
CREATE PROCEDURE C6Mart.PL_S43ProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 20000.00 AS Controvalore, 'Liq' AS needarea, 'Liquidità' AS needareades, 20000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, 1 AS ORDINAMENTO_PROGETTO, 'Default' AS nome_progetto, 20000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 50.00 AS var_need_prog, '31/03/2026' AS dataSottoscrizione, 'SFO000101' AS contrattoDossier, 'Fondo Azionario Europa' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 50.00 AS varProdotto, '50.000,00' AS CreditRiskString, 'CreditRiskEmit 1' AS CreditRiskEmit, 'PerformanceYTD 1' AS PerformanceYTD, 'performanceDS 1' AS performanceDS, '50,00' AS copertura_needareaString, '31/03/2026' AS datadiSottoscrizione, 'conto 1' AS conto, 50000.00 AS SALDO_DISPONIBILE, 'NumContratto 1' AS NumContratto, '31/03/2026' AS DataSott, 'NomeProdotto 1' AS NomeProdotto, 'CodInterno 1' AS CodInterno, 'CodSottoprodotto 1' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 50000.00 AS Controvalore, 'Pre' AS needarea, 'Previdenza' AS needareades, 80000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, 2 AS ORDINAMENTO_PROGETTO, 'Progetto casa' AS nome_progetto, 50000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 30.00 AS var_need_prog, '30/06/2026' AS dataSottoscrizione, 'SFO000102' AS contrattoDossier, 'Fondo Obbligazionario Euro' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 30.00 AS varProdotto, '30.000,00' AS CreditRiskString, 'CreditRiskEmit 2' AS CreditRiskEmit, 'PerformanceYTD 2' AS PerformanceYTD, 'performanceDS 2' AS performanceDS, '30,00' AS copertura_needareaString, '30/06/2026' AS datadiSottoscrizione, 'conto 2' AS conto, 30000.00 AS SALDO_DISPONIBILE, 'NumContratto 2' AS NumContratto, '30/06/2026' AS DataSott, 'NomeProdotto 2' AS NomeProdotto, 'CodInterno 2' AS CodInterno, 'CodSottoprodotto 2' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 'Pre' AS needarea, 'Previdenza' AS needareades, 80000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, 3 AS ORDINAMENTO_PROGETTO, 'Progetto pensione' AS nome_progetto, 30000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 20.00 AS var_need_prog, '30/09/2026' AS dataSottoscrizione, 'SFO000103' AS contrattoDossier, 'Polizza Vita Unit' AS descrizione, 'GP' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 20.00 AS varProdotto, '20.000,00' AS CreditRiskString, 'CreditRiskEmit 3' AS CreditRiskEmit, 'PerformanceYTD 3' AS PerformanceYTD, 'performanceDS 3' AS performanceDS, '20,00' AS copertura_needareaString, '30/09/2026' AS datadiSottoscrizione, 'conto 3' AS conto, 20000.00 AS SALDO_DISPONIBILE, 'NumContratto 3' AS NumContratto, '30/09/2026' AS DataSott, 'NomeProdotto 3' AS NomeProdotto, 'CodInterno 3' AS CodInterno, 'CodSottoprodotto 3' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S43ProdottiAreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S43ProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S43ProdottiAreeBisogno(Rete, CodiceFiscale);

-- S49: DSS49PolizzeAltriIstituti
DROP PROCEDURE IF EXISTS C6Mart.PL_S49PolizzeAltriIstituti;
CREATE PROCEDURE C6Mart.PL_S49PolizzeAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'BF' AS intermediario, DATE '2026-03-31' AS dataDiSottoscrizione, DATE '2026-03-31' AS dataDiScadenza, 'Fondo Azionario Europa' AS descrizione, 'tipologiaPolizza 1' AS tipologiaPolizza, 50000.00 AS prestazioneAssicurata, 'tipoVersamento 1' AS tipoVersamento, 50000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'BF' AS intermediario, DATE '2026-06-30' AS dataDiSottoscrizione, DATE '2026-06-30' AS dataDiScadenza, 'Fondo Obbligazionario Euro' AS descrizione, 'tipologiaPolizza 2' AS tipologiaPolizza, 30000.00 AS prestazioneAssicurata, 'tipoVersamento 2' AS tipoVersamento, 30000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Banca Alfa' AS intermediario, DATE '2026-09-30' AS dataDiSottoscrizione, DATE '2026-09-30' AS dataDiScadenza, 'Polizza Vita Unit' AS descrizione, 'tipologiaPolizza 3' AS tipologiaPolizza, 20000.00 AS prestazioneAssicurata, 'tipoVersamento 3' AS tipoVersamento, 20000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S49PolizzeAltriIstituti;
CREATE PROCEDURE C6MartPeriodico.PL_S49PolizzeAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S49PolizzeAltriIstituti(Rete, CodiceFiscale);

-- S50: DSS50FondiAltriIstituti
DROP PROCEDURE IF EXISTS C6Mart.PL_S50FondiAltriIstituti;
CREATE PROCEDURE C6Mart.PL_S50FondiAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'BF' AS Intermediario, '31/03/2026' AS dataSottoscrizione, 'descrizione_prodotto 1' AS descrizione_prodotto, 50000.00 AS controvalore, 'tipo_versamento 1' AS tipo_versamento, 50000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 1' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 50.00 AS var_prodotto, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'BF' AS Intermediario, '30/06/2026' AS dataSottoscrizione, 'descrizione_prodotto 2' AS descrizione_prodotto, 30000.00 AS controvalore, 'tipo_versamento 2' AS tipo_versamento, 30000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 2' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 30.00 AS var_prodotto, '1' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Banca Alfa' AS Intermediario, '30/09/2026' AS dataSottoscrizione, 'descrizione_prodotto 3' AS descrizione_prodotto, 20000.00 AS controvalore, 'tipo_versamento 3' AS tipo_versamento, 20000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 3' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 20.00 AS var_prodotto, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S50FondiAltriIstituti;
CREATE PROCEDURE C6MartPeriodico.PL_S50FondiAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S50FondiAltriIstituti(Rete, CodiceFiscale);

-- S51: DSS51ContoCorrenteAI
DROP PROCEDURE IF EXISTS C6Mart.PL_S51ContoCorrenteAI;
CREATE PROCEDURE C6Mart.PL_S51ContoCorrenteAI(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'BF' AS intermediario, 'contocorrente 1' AS contocorrente, 50000.00 AS saldo, 50.00 AS var, '50.000,00' AS creditRiskString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'BF' AS intermediario, 'contocorrente 2' AS contocorrente, 30000.00 AS saldo, 30.00 AS var, '30.000,00' AS creditRiskString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Banca Alfa' AS intermediario, 'contocorrente 3' AS contocorrente, 20000.00 AS saldo, 20.00 AS var, '20.000,00' AS creditRiskString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S51ContoCorrenteAI;
CREATE PROCEDURE C6MartPeriodico.PL_S51ContoCorrenteAI(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S51ContoCorrenteAI(Rete, CodiceFiscale);

-- S56: DSS56PatrimonioBFAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S56PatrimonioBFAreeBisogno;
CREATE PROCEDURE C6Mart.PL_S56PatrimonioBFAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Liq' AS needarea, 'Liquidità' AS areaname, 50.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, 50.00 AS RischioRelativo, 1 AS Nota, 50000.00 AS ControvaloreModello, 50000.00 AS ControvaloreAttuale, 50000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, 50.00 AS percentualeAttuale, 50.00 AS percentualeModello, 50.00 AS differenzaPercentuale, 50.00 AS Var, 50.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Inv' AS needarea, 'Investimento' AS areaname, 30.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, 30.00 AS RischioRelativo, 0 AS Nota, 30000.00 AS ControvaloreModello, 30000.00 AS ControvaloreAttuale, 30000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, 30.00 AS percentualeAttuale, 30.00 AS percentualeModello, 30.00 AS differenzaPercentuale, 30.00 AS Var, 30.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Pre' AS needarea, 'Previdenza' AS areaname, 20.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, 20.00 AS RischioRelativo, 0 AS Nota, 20000.00 AS ControvaloreModello, 20000.00 AS ControvaloreAttuale, 20000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, 20.00 AS percentualeAttuale, 20.00 AS percentualeModello, 20.00 AS differenzaPercentuale, 20.00 AS Var, 20.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S56PatrimonioBFAreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S56PatrimonioBFAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S56PatrimonioBFAreeBisogno(Rete, CodiceFiscale);

-- S57: DSS57ConfrontoPiramidi, DSS56PatrimonioBFAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S57ConfrontoPiramidi;
CREATE PROCEDURE C6Mart.PL_S57ConfrontoPiramidi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Liq' AS needarea, 'Liquidità' AS areaname, 50.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, 50.00 AS RischioRelativo, 1 AS Nota, 50000.00 AS ControvaloreModello, 50000.00 AS ControvaloreAttuale, 50000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, 50.00 AS percentualeAttuale, 50.00 AS percentualeModello, 50.00 AS differenzaPercentuale, 50.00 AS Var, 50.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Inv' AS needarea, 'Investimento' AS areaname, 30.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, 30.00 AS RischioRelativo, 0 AS Nota, 30000.00 AS ControvaloreModello, 30000.00 AS ControvaloreAttuale, 30000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, 30.00 AS percentualeAttuale, 30.00 AS percentualeModello, 30.00 AS differenzaPercentuale, 30.00 AS Var, 30.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 100000.00 AS somma_controval, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 'Pre' AS needarea, 'Previdenza' AS areaname, 20.00 AS Peso, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, 20.00 AS RischioRelativo, 0 AS Nota, 20000.00 AS ControvaloreModello, 20000.00 AS ControvaloreAttuale, 20000.00 AS DifferenzaEuro, 100000.00 AS somma_controvalAttuale, 100000.00 AS somma_controvalModello, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, 20.00 AS percentualeAttuale, 20.00 AS percentualeModello, 20.00 AS differenzaPercentuale, 20.00 AS Var, 20.00 AS GradoCopertura FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S57ConfrontoPiramidi;
CREATE PROCEDURE C6MartPeriodico.PL_S57ConfrontoPiramidi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S57ConfrontoPiramidi(Rete, CodiceFiscale);

-- S57BIS: DSS57BISConfrontoPiramideAttualeModello
DROP PROCEDURE IF EXISTS C6Mart.PL_S57BISConfrontoPiramideAttualeModello;
CREATE PROCEDURE C6Mart.PL_S57BISConfrontoPiramideAttualeModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS needarea, 20000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, 20.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 50.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 50.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 50.00 AS PesoPercentuale, 'AreaBisogno 1' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS needarea, 40000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, 40.00 AS percentualeAttuale, 35.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 30.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 30.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 30.00 AS PesoPercentuale, 'AreaBisogno 2' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Pre' AS needarea, 25000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, 25.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 20.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 20.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 20.00 AS PesoPercentuale, 'AreaBisogno 3' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Ris' AS needarea, 15000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 10.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 10.00 AS copertura_needarea, 15.00 AS percentualeAttuale, 15.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 10.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 10.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 10.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 10.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 10.00 AS PesoPercentuale, 'AreaBisogno 4' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S57BISConfrontoPiramideAttualeModello;
CREATE PROCEDURE C6MartPeriodico.PL_S57BISConfrontoPiramideAttualeModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S57BISConfrontoPiramideAttualeModello(Rete, CodiceFiscale);

-- S10: DSS10PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S10PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S10PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S10PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S10PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S10PatrimonioFinanziario(Rete, CodiceFiscale);

-- S75: DSS75GradoCopertura
DROP PROCEDURE IF EXISTS C6Mart.PL_S75GradoCopertura;
CREATE PROCEDURE C6Mart.PL_S75GradoCopertura(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'nomePatrimonio 1' AS nomePatrimonio, 50000.00 AS controvalore, 50.00 AS percentuale, CAST(NULL AS CHAR) AS varString, 50.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 50.00 AS copertura, 1 AS NotaCCNetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'nomePatrimonio 2' AS nomePatrimonio, 30000.00 AS controvalore, 30.00 AS percentuale, CAST(NULL AS CHAR) AS varString, 30.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 30.00 AS copertura, 2 AS NotaCCNetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'nomePatrimonio 3' AS nomePatrimonio, 20000.00 AS controvalore, 20.00 AS percentuale, CAST(NULL AS CHAR) AS varString, 20.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 20.00 AS copertura, 3 AS NotaCCNetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S75GradoCopertura;
CREATE PROCEDURE C6MartPeriodico.PL_S75GradoCopertura(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S75GradoCopertura(Rete, CodiceFiscale);

-- S76: DSS76PatrimonioNonRappresentabileAssettClass
DROP PROCEDURE IF EXISTS C6Mart.PL_S76PatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6Mart.PL_S76PatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Contratto 1' AS Contratto, 'Fondi' AS Tipo_Prodotto, 'Fondo Azionario Europa' AS Descrizione, 'BF' AS Intermediario, 'Area 1' AS Area, 'Progetto 1' AS Progetto, 'AreaProgetto 1' AS AreaProgetto, 50000.00 AS Controvalore, 50000.00 AS controvalore_contratto, '31/03/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Contratto 2' AS Contratto, 'Fondi' AS Tipo_Prodotto, 'Fondo Obbligazionario Euro' AS Descrizione, 'BF' AS Intermediario, 'Area 2' AS Area, 'Progetto 2' AS Progetto, 'AreaProgetto 2' AS AreaProgetto, 30000.00 AS Controvalore, 30000.00 AS controvalore_contratto, '30/06/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Contratto 3' AS Contratto, 'Polizze' AS Tipo_Prodotto, 'Polizza Vita Unit' AS Descrizione, 'Banca Alfa' AS Intermediario, 'Area 3' AS Area, 'Progetto 3' AS Progetto, 'AreaProgetto 3' AS AreaProgetto, 20000.00 AS Controvalore, 20000.00 AS controvalore_contratto, '30/09/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S76PatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6MartPeriodico.PL_S76PatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S76PatrimonioNonRappresentabileAssettClass(Rete, CodiceFiscale);

-- S80: DSS80EvoluzionePiramideBisogni
DROP PROCEDURE IF EXISTS C6Mart.PL_S80EvoluzionePiramideBisogni;
CREATE PROCEDURE C6Mart.PL_S80EvoluzionePiramideBisogni(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT DATE '2026-03-31' AS DataFase, 50000.00 AS controvalorecomplessivo, 50000.00 AS contocorrente, 50000.00 AS Partita_viaggiante, 50000.00 AS risorsenonallocate, 1 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-06-30' AS DataFase, 30000.00 AS controvalorecomplessivo, 30000.00 AS contocorrente, 30000.00 AS Partita_viaggiante, 30000.00 AS risorsenonallocate, 2 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-09-30' AS DataFase, 20000.00 AS controvalorecomplessivo, 20000.00 AS contocorrente, 20000.00 AS Partita_viaggiante, 20000.00 AS risorsenonallocate, 3 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S80EvoluzionePiramideBisogni;
CREATE PROCEDURE C6MartPeriodico.PL_S80EvoluzionePiramideBisogni(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S80EvoluzionePiramideBisogni(Rete, CodiceFiscale);

-- S80ALT: DSS80Alternativa
DROP PROCEDURE IF EXISTS C6Mart.PL_S80Alternativa;
CREATE PROCEDURE C6Mart.PL_S80Alternativa(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT DATE '2026-03-31' AS DataFase, 50000.00 AS CTV_EXT, 50000.00 AS CTV_INV, 50000.00 AS CTV_PRE, 50000.00 AS CTV_RIS, 50000.00 AS CTV_LIQ, 'RisorseAllocate 1' AS RisorseAllocate, 'RisorseNonAllocate 1' AS RisorseNonAllocate, 'RisorseFinanziarie 1' AS RisorseFinanziarie, 'ContoCorrente 1' AS ContoCorrente, 50000.00 AS CTVSELF, 50000.00 AS CTVSELFFOGLIO, 'Partita_viaggiante 1' AS Partita_viaggiante, 100000.00 AS TotalePatrimonio, 'DettMov 1' AS DettMov, 1 AS NumeroAsterischiNota, 1 AS NumeroAsterischi, 'Fondo Azionario Europa' AS Descrizione, 1 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-06-30' AS DataFase, 30000.00 AS CTV_EXT, 30000.00 AS CTV_INV, 30000.00 AS CTV_PRE, 30000.00 AS CTV_RIS, 30000.00 AS CTV_LIQ, 'RisorseAllocate 2' AS RisorseAllocate, 'RisorseNonAllocate 2' AS RisorseNonAllocate, 'RisorseFinanziarie 2' AS RisorseFinanziarie, 'ContoCorrente 2' AS ContoCorrente, 30000.00 AS CTVSELF, 30000.00 AS CTVSELFFOGLIO, 'Partita_viaggiante 2' AS Partita_viaggiante, 100000.00 AS TotalePatrimonio, 'DettMov 2' AS DettMov, 2 AS NumeroAsterischiNota, 2 AS NumeroAsterischi, 'Fondo Obbligazionario Euro' AS Descrizione, 2 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-09-30' AS DataFase, 20000.00 AS CTV_EXT, 20000.00 AS CTV_INV, 20000.00 AS CTV_PRE, 20000.00 AS CTV_RIS, 20000.00 AS CTV_LIQ, 'RisorseAllocate 3' AS RisorseAllocate, 'RisorseNonAllocate 3' AS RisorseNonAllocate, 'RisorseFinanziarie 3' AS RisorseFinanziarie, 'ContoCorrente 3' AS ContoCorrente, 20000.00 AS CTVSELF, 20000.00 AS CTVSELFFOGLIO, 'Partita_viaggiante 3' AS Partita_viaggiante, 100000.00 AS TotalePatrimonio, 'DettMov 3' AS DettMov, 3 AS NumeroAsterischiNota, 3 AS NumeroAsterischi, 'Polizza Vita Unit' AS Descrizione, 3 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S80Alternativa;
CREATE PROCEDURE C6MartPeriodico.PL_S80Alternativa(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S80Alternativa(Rete, CodiceFiscale);

-- S80BIS: DSS80BISEvoluzioneRischio
DROP PROCEDURE IF EXISTS C6Mart.PL_S80BISEvoluzioneRischio;
CREATE PROCEDURE C6Mart.PL_S80BISEvoluzioneRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT DATE '2026-03-31' AS DataFase, 50.00 AS VaRMassimoProfiloFinanziario, 50.00 AS varcomplessivo, 50.00 AS copertura, 2 AS RiskClassMax, CAST(NULL AS CHAR) AS RiskClassMaxString, '3' AS RiskClass, CAST(NULL AS CHAR) AS RiskClassString, 1 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-06-30' AS DataFase, 30.00 AS VaRMassimoProfiloFinanziario, 30.00 AS varcomplessivo, 30.00 AS copertura, 2 AS RiskClassMax, CAST(NULL AS CHAR) AS RiskClassMaxString, '3' AS RiskClass, CAST(NULL AS CHAR) AS RiskClassString, 2 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT DATE '2026-09-30' AS DataFase, 20.00 AS VaRMassimoProfiloFinanziario, 20.00 AS varcomplessivo, 20.00 AS copertura, 2 AS RiskClassMax, CAST(NULL AS CHAR) AS RiskClassMaxString, '3' AS RiskClass, CAST(NULL AS CHAR) AS RiskClassString, 3 AS fase FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S80BISEvoluzioneRischio;
CREATE PROCEDURE C6MartPeriodico.PL_S80BISEvoluzioneRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S80BISEvoluzioneRischio(Rete, CodiceFiscale);

-- S88: DSS88PatrimonioNonRappresentabileCalcoloRendimento
DROP PROCEDURE IF EXISTS C6Mart.PL_S88PatrimonioNonRappresentabileCalcoloRendimento;
CREATE PROCEDURE C6Mart.PL_S88PatrimonioNonRappresentabileCalcoloRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 'Contratto 1' AS Contratto, 'Liq' AS need_area, 'Area_o_nome_progetto 1' AS Area_o_nome_progetto, 'AreaProgetto 1' AS AreaProgetto, 'Fondo Azionario Europa' AS Descrizione, 'Fondi' AS Tipo_Prodotto, '31/03/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 'Contratto 2' AS Contratto, 'Inv' AS need_area, 'Area_o_nome_progetto 2' AS Area_o_nome_progetto, 'AreaProgetto 2' AS AreaProgetto, 'Fondo Obbligazionario Euro' AS Descrizione, 'Fondi' AS Tipo_Prodotto, '30/06/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 'Contratto 3' AS Contratto, 'Pre' AS need_area, 'Area_o_nome_progetto 3' AS Area_o_nome_progetto, 'AreaProgetto 3' AS AreaProgetto, 'Polizza Vita Unit' AS Descrizione, 'Polizze' AS Tipo_Prodotto, '30/09/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S88PatrimonioNonRappresentabileCalcoloRendimento;
CREATE PROCEDURE C6MartPeriodico.PL_S88PatrimonioNonRappresentabileCalcoloRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S88PatrimonioNonRappresentabileCalcoloRendimento(Rete, CodiceFiscale);

-- S94: DSS95ProfiloDiRischio
DROP PROCEDURE IF EXISTS C6Mart.PL_S95ProfiloDiRischio;
CREATE PROCEDURE C6Mart.PL_S95ProfiloDiRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 50.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '31/03/2026' AS dataInizioValidita, '31/03/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 30.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/06/2026' AS dataInizioValidita, '30/06/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 20.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/09/2026' AS dataInizioValidita, '30/09/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S95ProfiloDiRischio;
CREATE PROCEDURE C6MartPeriodico.PL_S95ProfiloDiRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S95ProfiloDiRischio(Rete, CodiceFiscale);

-- S96: DSS96RischioMercatoRischioCredito
DROP PROCEDURE IF EXISTS C6Mart.PL_S96RischioMercatoRischioCredito;
CREATE PROCEDURE C6Mart.PL_S96RischioMercatoRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Azionario Europa' AS Descrizione, 50000.00 AS Controvalore, 50.00 AS Percentuale, 'InstituteName 1' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 50.00 AS var, 50.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 50.00 AS coverage, 50.00 AS Ully_perc, 50000.00 AS CTV, 50.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk, 'Liq' AS need_area, 50000.00 AS CONTROVALOREATTUALE, 'Default' AS nome_progetto, 1 AS ORDINAMENTO_PROGETTO, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Fondo Obbligazionario Euro' AS Descrizione, 30000.00 AS Controvalore, 30.00 AS Percentuale, 'InstituteName 2' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 30.00 AS var, 30.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 30.00 AS coverage, 30.00 AS Ully_perc, 30000.00 AS CTV, 30.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk, 'Inv' AS need_area, 30000.00 AS CONTROVALOREATTUALE, 'Progetto investimento' AS nome_progetto, 2 AS ORDINAMENTO_PROGETTO, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Polizza Vita Unit' AS Descrizione, 20000.00 AS Controvalore, 20.00 AS Percentuale, 'InstituteName 3' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 20.00 AS var, 20.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 20.00 AS coverage, 20.00 AS Ully_perc, 20000.00 AS CTV, 20.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk, 'Pre' AS need_area, 20000.00 AS CONTROVALOREATTUALE, 'Default' AS nome_progetto, 3 AS ORDINAMENTO_PROGETTO, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S96RischioMercatoRischioCredito;
CREATE PROCEDURE C6MartPeriodico.PL_S96RischioMercatoRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S96RischioMercatoRischioCredito(Rete, CodiceFiscale);

-- S102: DSS102DistribuzioneRischioCredito
DROP PROCEDURE IF EXISTS C6Mart.PL_S102DistribuzioneRischioCredito;
CREATE PROCEDURE C6Mart.PL_S102DistribuzioneRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS CounterValue, 50.00 AS Percentage, 50000.00 AS CTV_CreditRisk, 50.00 AS PERC_CreditRisk, 50000.00 AS CTV_na, 50.00 AS PERC_na, 50000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 1 AS ordine, 'BF' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS CounterValue, 30.00 AS Percentage, 30000.00 AS CTV_CreditRisk, 30.00 AS PERC_CreditRisk, 30000.00 AS CTV_na, 30.00 AS PERC_na, 30000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 2 AS ordine, 'COMPLESSIVO' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS CounterValue, 20.00 AS Percentage, 20000.00 AS CTV_CreditRisk, 20.00 AS PERC_CreditRisk, 20000.00 AS CTV_na, 20.00 AS PERC_na, 20000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 3 AS ordine, 'Banca Alfa' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S102DistribuzioneRischioCredito;
CREATE PROCEDURE C6MartPeriodico.PL_S102DistribuzioneRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S102DistribuzioneRischioCredito(Rete, CodiceFiscale);

-- S103: DSS103TabellaEmittenti
DROP PROCEDURE IF EXISTS C6Mart.PL_S103TabellaEmittenti;
CREATE PROCEDURE C6Mart.PL_S103TabellaEmittenti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 1' AS Issuer, 50000.00E0 AS bondsCounterValue, 50000.00 AS stocksCounterValue, 'concentration_issuer 1' AS concentration_issuer, 50.00 AS concentration, 'BF' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 2' AS Issuer, 30000.00E0 AS bondsCounterValue, 30000.00 AS stocksCounterValue, 'concentration_issuer 2' AS concentration_issuer, 30.00 AS concentration, 'COMPLESSIVO' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 3' AS Issuer, 20000.00E0 AS bondsCounterValue, 20000.00 AS stocksCounterValue, 'concentration_issuer 3' AS concentration_issuer, 20.00 AS concentration, 'Banca Alfa' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S103TabellaEmittenti;
CREATE PROCEDURE C6MartPeriodico.PL_S103TabellaEmittenti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S103TabellaEmittenti(Rete, CodiceFiscale);

-- S167: DSS167DistribuzioneRischioCredito
DROP PROCEDURE IF EXISTS C6Mart.PL_S167DistribuzioneRischioCredito;
CREATE PROCEDURE C6Mart.PL_S167DistribuzioneRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS CounterValue, 50.00 AS Percentage, 50000.00 AS CTV_CreditRisk, 50.00 AS PERC_CreditRisk, 50000.00 AS CTV_na, 50.00 AS PERC_na, 50000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 1 AS ordine, 'BF' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS CounterValue, 30.00 AS Percentage, 30000.00 AS CTV_CreditRisk, 30.00 AS PERC_CreditRisk, 30000.00 AS CTV_na, 30.00 AS PERC_na, 30000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 2 AS ordine, 'COMPLESSIVO' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS CounterValue, 20.00 AS Percentage, 20000.00 AS CTV_CreditRisk, 20.00 AS PERC_CreditRisk, 20000.00 AS CTV_na, 20.00 AS PERC_na, 20000.00 AS CTV_Notcovered, 100000.00 AS CTV_TOT, 3 AS ordine, 'Banca Alfa' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S167DistribuzioneRischioCredito;
CREATE PROCEDURE C6MartPeriodico.PL_S167DistribuzioneRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S167DistribuzioneRischioCredito(Rete, CodiceFiscale);

-- S168: DSS168TabellaEmittenti
DROP PROCEDURE IF EXISTS C6Mart.PL_S168TabellaEmittenti;
CREATE PROCEDURE C6Mart.PL_S168TabellaEmittenti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 1' AS Issuer, 50000.00E0 AS bondsCounterValue, 50000.00 AS stocksCounterValue, 'concentration_issuer 1' AS concentration_issuer, 50.00 AS concentration, 'RATING_AAA 1' AS RATING_AAA, 'RATING_AAp 1' AS RATING_AAp, 'RATING_AA 1' AS RATING_AA, 'RATING_AAm 1' AS RATING_AAm, 'RATING_Ap 1' AS RATING_Ap, 'RATING_A 1' AS RATING_A, 'RATING_Am 1' AS RATING_Am, 'RATING_BBBp 1' AS RATING_BBBp, 'RATING_BBB 1' AS RATING_BBB, 'RATING_BBBm 1' AS RATING_BBBm, 'RATING_BBp 1' AS RATING_BBp, 'RATING_BB 1' AS RATING_BB, 'RATING_BBm 1' AS RATING_BBm, 'RATING_Bp 1' AS RATING_Bp, 'RATING_B 1' AS RATING_B, 'RATING_Bm 1' AS RATING_Bm, 'RATING_CCCp 1' AS RATING_CCCp, 'RATING_CCC 1' AS RATING_CCC, 'RATING_CCCm 1' AS RATING_CCCm, 'RATING_CC 1' AS RATING_CC, 'RATING_C 1' AS RATING_C, 'RATING_D 1' AS RATING_D, 'RATING_na 1' AS RATING_na, 'BF' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 2' AS Issuer, 30000.00E0 AS bondsCounterValue, 30000.00 AS stocksCounterValue, 'concentration_issuer 2' AS concentration_issuer, 30.00 AS concentration, 'RATING_AAA 2' AS RATING_AAA, 'RATING_AAp 2' AS RATING_AAp, 'RATING_AA 2' AS RATING_AA, 'RATING_AAm 2' AS RATING_AAm, 'RATING_Ap 2' AS RATING_Ap, 'RATING_A 2' AS RATING_A, 'RATING_Am 2' AS RATING_Am, 'RATING_BBBp 2' AS RATING_BBBp, 'RATING_BBB 2' AS RATING_BBB, 'RATING_BBBm 2' AS RATING_BBBm, 'RATING_BBp 2' AS RATING_BBp, 'RATING_BB 2' AS RATING_BB, 'RATING_BBm 2' AS RATING_BBm, 'RATING_Bp 2' AS RATING_Bp, 'RATING_B 2' AS RATING_B, 'RATING_Bm 2' AS RATING_Bm, 'RATING_CCCp 2' AS RATING_CCCp, 'RATING_CCC 2' AS RATING_CCC, 'RATING_CCCm 2' AS RATING_CCCm, 'RATING_CC 2' AS RATING_CC, 'RATING_C 2' AS RATING_C, 'RATING_D 2' AS RATING_D, 'RATING_na 2' AS RATING_na, 'COMPLESSIVO' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 3' AS Issuer, 20000.00E0 AS bondsCounterValue, 20000.00 AS stocksCounterValue, 'concentration_issuer 3' AS concentration_issuer, 20.00 AS concentration, 'RATING_AAA 3' AS RATING_AAA, 'RATING_AAp 3' AS RATING_AAp, 'RATING_AA 3' AS RATING_AA, 'RATING_AAm 3' AS RATING_AAm, 'RATING_Ap 3' AS RATING_Ap, 'RATING_A 3' AS RATING_A, 'RATING_Am 3' AS RATING_Am, 'RATING_BBBp 3' AS RATING_BBBp, 'RATING_BBB 3' AS RATING_BBB, 'RATING_BBBm 3' AS RATING_BBBm, 'RATING_BBp 3' AS RATING_BBp, 'RATING_BB 3' AS RATING_BB, 'RATING_BBm 3' AS RATING_BBm, 'RATING_Bp 3' AS RATING_Bp, 'RATING_B 3' AS RATING_B, 'RATING_Bm 3' AS RATING_Bm, 'RATING_CCCp 3' AS RATING_CCCp, 'RATING_CCC 3' AS RATING_CCC, 'RATING_CCCm 3' AS RATING_CCCm, 'RATING_CC 3' AS RATING_CC, 'RATING_C 3' AS RATING_C, 'RATING_D 3' AS RATING_D, 'RATING_na 3' AS RATING_na, 'Banca Alfa' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S168TabellaEmittenti;
CREATE PROCEDURE C6MartPeriodico.PL_S168TabellaEmittenti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S168TabellaEmittenti(Rete, CodiceFiscale);

-- S6: DSS6PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S6PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S6PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'BF' AS Intermediario, 'BF' AS Banca, 'Fondo Azionario Europa' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'BF' AS Intermediario, 'BF' AS Banca, 'Fondo Obbligazionario Euro' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Banca Alfa' AS Intermediario, 'Terzi' AS Banca, 'Polizza Vita Unit' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S6PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S6PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S6PatrimonioFinanziario(Rete, CodiceFiscale);

-- S2: DSS2PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S2PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S2PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 50000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 30000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 20000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S2PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S2PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S2PatrimonioFinanziario(Rete, CodiceFiscale);

-- S31: DSS31PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S31PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S31PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'BF' AS Intermediario FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'BF' AS Intermediario FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Banca Alfa' AS Intermediario FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S31PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S31PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S31PatrimonioFinanziario(Rete, CodiceFiscale);

-- S153: DSS153PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S153PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S153PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'BF' AS Intermediario, 'BF' AS Banca, 'Fondo Azionario Europa' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'BF' AS Intermediario, 'BF' AS Banca, 'Fondo Obbligazionario Euro' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Banca Alfa' AS Intermediario, 'Terzi' AS Banca, 'Polizza Vita Unit' AS Descrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S153PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S153PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S153PatrimonioFinanziario(Rete, CodiceFiscale);

-- S154: DSS154PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S154PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S154PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 50000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 30000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 20000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S154PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S154PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S154PatrimonioFinanziario(Rete, CodiceFiscale);

-- S128: DSS128ProfiliRischioAdeguatezza
DROP PROCEDURE IF EXISTS C6Mart.PL_MP_S128ProfiloRischioAdeguatezza;
CREATE PROCEDURE C6Mart.PL_MP_S128ProfiloRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 50.00 AS varMassimo, 50.00 AS varPatrimonioBF, '3' AS RiskClass, '2' AS riskClassBF, 50000.00 AS LimiteComplessitaPatrimonio, 'LimiteComplessitaProfilo 1' AS LimiteComplessitaProfilo, 50.00 AS CoperturaBF FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 30.00 AS varMassimo, 30.00 AS varPatrimonioBF, '3' AS RiskClass, '2' AS riskClassBF, 30000.00 AS LimiteComplessitaPatrimonio, 'LimiteComplessitaProfilo 2' AS LimiteComplessitaProfilo, 30.00 AS CoperturaBF FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 20.00 AS varMassimo, 20.00 AS varPatrimonioBF, '3' AS RiskClass, '2' AS riskClassBF, 20000.00 AS LimiteComplessitaPatrimonio, 'LimiteComplessitaProfilo 3' AS LimiteComplessitaProfilo, 20.00 AS CoperturaBF FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_MP_S128ProfiloRischioAdeguatezza;
CREATE PROCEDURE C6MartPeriodico.PL_MP_S128ProfiloRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_MP_S128ProfiloRischioAdeguatezza(Rete, CodiceFiscale);

-- S129: DSS129Patrimonio
DROP PROCEDURE IF EXISTS C6Mart.PL_S129Patrimonio;
CREATE PROCEDURE C6Mart.PL_S129Patrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 1 AS fase, 100000.00 AS TotalePatrimonio, 50000.00 AS DettMov, 1 AS NumeroAsterischiNota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 2 AS fase, 100000.00 AS TotalePatrimonio, 30000.00 AS DettMov, 2 AS NumeroAsterischiNota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS fase, 100000.00 AS TotalePatrimonio, 20000.00 AS DettMov, 3 AS NumeroAsterischiNota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S129Patrimonio;
CREATE PROCEDURE C6MartPeriodico.PL_S129Patrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S129Patrimonio(Rete, CodiceFiscale);

-- S130: DSS130PrincipaliPosizioni
DROP PROCEDURE IF EXISTS C6Mart.PL_S130PrincipaliPosizioni;
CREATE PROCEDURE C6Mart.PL_S130PrincipaliPosizioni(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Prodotto 1' AS Prodotto, 50000.00 AS Controvalore, 50.00 AS PesoRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Prodotto 2' AS Prodotto, 30000.00 AS Controvalore, 30.00 AS PesoRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Prodotto 3' AS Prodotto, 20000.00 AS Controvalore, 20.00 AS PesoRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S130PrincipaliPosizioni;
CREATE PROCEDURE C6MartPeriodico.PL_S130PrincipaliPosizioni(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S130PrincipaliPosizioni(Rete, CodiceFiscale);

-- S131: DSS131ContributoAlRischio
DROP PROCEDURE IF EXISTS C6Mart.PL_S131ContributoAlRischio;
CREATE PROCEDURE C6Mart.PL_S131ContributoAlRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'descrizioneProdotto 1' AS descrizioneProdotto, 50000.00 AS controvalore, 50.00 AS rischioMercato, 50.00 AS rischioRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'descrizioneProdotto 2' AS descrizioneProdotto, 30000.00 AS controvalore, 30.00 AS rischioMercato, 30.00 AS rischioRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'descrizioneProdotto 3' AS descrizioneProdotto, 20000.00 AS controvalore, 20.00 AS rischioMercato, 20.00 AS rischioRelativo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S131ContributoAlRischio;
CREATE PROCEDURE C6MartPeriodico.PL_S131ContributoAlRischio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S131ContributoAlRischio(Rete, CodiceFiscale);

-- S132: DSS132ProfiloRischioAdeguatezza
DROP PROCEDURE IF EXISTS C6Mart.PL_S132ProfiloRischioAdeguatezza;
CREATE PROCEDURE C6Mart.PL_S132ProfiloRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, '31/03/2026' AS dataInizioValidita, 'Fondo Azionario Europa' AS Descrizione, 50000.00 AS Controvalore, 50.00 AS Percentuale, 'InstituteName 1' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 50.00 AS var, 50.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 50.00 AS coverage, 50.00 AS Ully_perc, 50000.00 AS CTV, 50.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, '30/06/2026' AS dataInizioValidita, 'Fondo Obbligazionario Euro' AS Descrizione, 30000.00 AS Controvalore, 30.00 AS Percentuale, 'InstituteName 2' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 30.00 AS var, 30.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 30.00 AS coverage, 30.00 AS Ully_perc, 30000.00 AS CTV, 30.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, '30/09/2026' AS dataInizioValidita, 'Polizza Vita Unit' AS Descrizione, 20000.00 AS Controvalore, 20.00 AS Percentuale, 'InstituteName 3' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 20.00 AS var, 20.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 20.00 AS coverage, 20.00 AS Ully_perc, 20000.00 AS CTV, 20.00 AS percentage, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS ComplexityIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS VarIsOk, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS RiskClassIsOk FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S132ProfiloRischioAdeguatezza;
CREATE PROCEDURE C6MartPeriodico.PL_S132ProfiloRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S132ProfiloRischioAdeguatezza(Rete, CodiceFiscale);

-- S133: DSS133AreeBisognoPrincProd
DROP PROCEDURE IF EXISTS C6Mart.PL_S133AreeBisognoPrincProd;
CREATE PROCEDURE C6Mart.PL_S133AreeBisognoPrincProd(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS needarea, 20000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, 20.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 50.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 50.00 AS copertura_risfin, 'CodInterno 1' AS CodInterno, 'NomeProdotto 1' AS NomeProdotto, 50000.00 AS ControValore, 'CodSottoprodotto 1' AS CodSottoprodotto, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 50.00 AS PesoPercentuale, 'AreaBisogno 1' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS needarea, 40000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, 40.00 AS percentualeAttuale, 35.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 30.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 30.00 AS copertura_risfin, 'CodInterno 2' AS CodInterno, 'NomeProdotto 2' AS NomeProdotto, 30000.00 AS ControValore, 'CodSottoprodotto 2' AS CodSottoprodotto, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 30.00 AS PesoPercentuale, 'AreaBisogno 2' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Pre' AS needarea, 25000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, 25.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 20.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 20.00 AS copertura_risfin, 'CodInterno 3' AS CodInterno, 'NomeProdotto 3' AS NomeProdotto, 20000.00 AS ControValore, 'CodSottoprodotto 3' AS CodSottoprodotto, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 20.00 AS PesoPercentuale, 'AreaBisogno 3' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Ris' AS needarea, 15000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 10.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 10.00 AS copertura_needarea, 15.00 AS percentualeAttuale, 15.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 10.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 10.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 10.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 10.00 AS copertura_risfin, 'CodInterno 4' AS CodInterno, 'NomeProdotto 4' AS NomeProdotto, 10000.00 AS ControValore, 'CodSottoprodotto 4' AS CodSottoprodotto, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot, 10.00 AS PesoPercentuale, 'AreaBisogno 4' AS AreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S133AreeBisognoPrincProd;
CREATE PROCEDURE C6MartPeriodico.PL_S133AreeBisognoPrincProd(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S133AreeBisognoPrincProd(Rete, CodiceFiscale);

-- S133BIS: DSS133BISPrincipaliProdotti
DROP PROCEDURE IF EXISTS C6Mart.PL_S133BISPrincipaliProdotti;
CREATE PROCEDURE C6Mart.PL_S133BISPrincipaliProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'descrProdotto 1' AS descrProdotto, 50.00 AS VaRprodotto, 50.00 AS pesoRelativo, 50.00 AS rischioRelativo, 'codAreaBisogno 1' AS codAreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'descrProdotto 2' AS descrProdotto, 30.00 AS VaRprodotto, 30.00 AS pesoRelativo, 30.00 AS rischioRelativo, 'codAreaBisogno 2' AS codAreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'descrProdotto 3' AS descrProdotto, 20.00 AS VaRprodotto, 20.00 AS pesoRelativo, 20.00 AS rischioRelativo, 'codAreaBisogno 3' AS codAreaBisogno FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S133BISPrincipaliProdotti;
CREATE PROCEDURE C6MartPeriodico.PL_S133BISPrincipaliProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S133BISPrincipaliProdotti(Rete, CodiceFiscale);

-- S138: DSS138Proventi
DROP PROCEDURE IF EXISTS C6Mart.PL_S138Proventi;
CREATE PROCEDURE C6Mart.PL_S138Proventi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'DESPROD 1' AS DESPROD, '31/03/2026' AS DTRIFE, 'TIPMOV 1' AS TIPMOV, 50000.00 AS IMPORTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DESPROD 2' AS DESPROD, '30/06/2026' AS DTRIFE, 'TIPMOV 2' AS TIPMOV, 30000.00 AS IMPORTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DESPROD 3' AS DESPROD, '30/09/2026' AS DTRIFE, 'TIPMOV 3' AS TIPMOV, 20000.00 AS IMPORTO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S138Proventi;
CREATE PROCEDURE C6MartPeriodico.PL_S138Proventi(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S138Proventi(Rete, CodiceFiscale);

-- S139: DSS139Scadenze
DROP PROCEDURE IF EXISTS C6Mart.PL_S139Scadenze;
CREATE PROCEDURE C6Mart.PL_S139Scadenze(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'DESPROD 1' AS DESPROD, 'TIPMOV 1' AS TIPMOV, '31/03/2026' AS DTSCAD FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DESPROD 2' AS DESPROD, 'TIPMOV 2' AS TIPMOV, '30/06/2026' AS DTSCAD FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DESPROD 3' AS DESPROD, 'TIPMOV 3' AS TIPMOV, '30/09/2026' AS DTSCAD FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S139Scadenze;
CREATE PROCEDURE C6MartPeriodico.PL_S139Scadenze(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S139Scadenze(Rete, CodiceFiscale);

-- S140: DSS140AnalisiRisparmioCharts
DROP PROCEDURE IF EXISTS C6Mart.PL_S140AnalisiRisparmioCharts;
CREATE PROCEDURE C6Mart.PL_S140AnalisiRisparmioCharts(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS CounterValue, 50.00 AS Percentage, 70000.00 AS CTV_CreditRisk, 30000.00 AS CTV_na, 0.00 AS CTV_Notcovered, 70.00 AS PERC_CreditRisk, 30.00 AS PERC_na, 1 AS ordine FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S140AnalisiRisparmioCharts;
CREATE PROCEDURE C6MartPeriodico.PL_S140AnalisiRisparmioCharts(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S140AnalisiRisparmioCharts(Rete, CodiceFiscale);

-- S141: DSS141AnalisiRisparmioTable
DROP PROCEDURE IF EXISTS C6Mart.PL_S141AnalisiRisparmioTable;
CREATE PROCEDURE C6Mart.PL_S141AnalisiRisparmioTable(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 1' AS Issuer, 50000.00 AS bondsCounterValue, 50000.00 AS stocksCounterValue, 'concentration_issuer 1' AS concentration_issuer, 50.00 AS concentration, 'RATING_AAA 1' AS RATING_AAA, 'RATING_AAp 1' AS RATING_AAp, 'RATING_AA 1' AS RATING_AA, 'RATING_AAm 1' AS RATING_AAm, 'RATING_Ap 1' AS RATING_Ap, 'RATING_A 1' AS RATING_A, 'RATING_Am 1' AS RATING_Am, 'RATING_BBBp 1' AS RATING_BBBp, 'RATING_BBB 1' AS RATING_BBB, 'RATING_BBBm 1' AS RATING_BBBm, 'RATING_BBp 1' AS RATING_BBp, 'RATING_BB 1' AS RATING_BB, 'RATING_BBm 1' AS RATING_BBm, 'RATING_Bp 1' AS RATING_Bp, 'RATING_B 1' AS RATING_B, 'RATING_Bm 1' AS RATING_Bm, 'RATING_CCCp 1' AS RATING_CCCp, 'RATING_CCC 1' AS RATING_CCC, 'RATING_CCCm 1' AS RATING_CCCm, 'RATING_CC 1' AS RATING_CC, 'RATING_C 1' AS RATING_C, 'RATING_D 1' AS RATING_D, 'RATING_na 1' AS RATING_na, 'BF' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 2' AS Issuer, 30000.00 AS bondsCounterValue, 30000.00 AS stocksCounterValue, 'concentration_issuer 2' AS concentration_issuer, 30.00 AS concentration, 'RATING_AAA 2' AS RATING_AAA, 'RATING_AAp 2' AS RATING_AAp, 'RATING_AA 2' AS RATING_AA, 'RATING_AAm 2' AS RATING_AAm, 'RATING_Ap 2' AS RATING_Ap, 'RATING_A 2' AS RATING_A, 'RATING_Am 2' AS RATING_Am, 'RATING_BBBp 2' AS RATING_BBBp, 'RATING_BBB 2' AS RATING_BBB, 'RATING_BBBm 2' AS RATING_BBBm, 'RATING_BBp 2' AS RATING_BBp, 'RATING_BB 2' AS RATING_BB, 'RATING_BBm 2' AS RATING_BBm, 'RATING_Bp 2' AS RATING_Bp, 'RATING_B 2' AS RATING_B, 'RATING_Bm 2' AS RATING_Bm, 'RATING_CCCp 2' AS RATING_CCCp, 'RATING_CCC 2' AS RATING_CCC, 'RATING_CCCm 2' AS RATING_CCCm, 'RATING_CC 2' AS RATING_CC, 'RATING_C 2' AS RATING_C, 'RATING_D 2' AS RATING_D, 'RATING_na 2' AS RATING_na, 'COMPLESSIVO' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass1, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass2, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass3, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 1) AS flg_riskclass4, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass5, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass6, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass7, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass8, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass9, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS flg_riskclass10, (SELECT f.v FROM C6Mart.VALORI_BIT f WHERE f.v = 0) AS nc, 'Issuer 3' AS Issuer, 20000.00 AS bondsCounterValue, 20000.00 AS stocksCounterValue, 'concentration_issuer 3' AS concentration_issuer, 20.00 AS concentration, 'RATING_AAA 3' AS RATING_AAA, 'RATING_AAp 3' AS RATING_AAp, 'RATING_AA 3' AS RATING_AA, 'RATING_AAm 3' AS RATING_AAm, 'RATING_Ap 3' AS RATING_Ap, 'RATING_A 3' AS RATING_A, 'RATING_Am 3' AS RATING_Am, 'RATING_BBBp 3' AS RATING_BBBp, 'RATING_BBB 3' AS RATING_BBB, 'RATING_BBBm 3' AS RATING_BBBm, 'RATING_BBp 3' AS RATING_BBp, 'RATING_BB 3' AS RATING_BB, 'RATING_BBm 3' AS RATING_BBm, 'RATING_Bp 3' AS RATING_Bp, 'RATING_B 3' AS RATING_B, 'RATING_Bm 3' AS RATING_Bm, 'RATING_CCCp 3' AS RATING_CCCp, 'RATING_CCC 3' AS RATING_CCC, 'RATING_CCCm 3' AS RATING_CCCm, 'RATING_CC 3' AS RATING_CC, 'RATING_C 3' AS RATING_C, 'RATING_D 3' AS RATING_D, 'RATING_na 3' AS RATING_na, 'Banca Alfa' AS INTERMEDIARIO FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S141AnalisiRisparmioTable;
CREATE PROCEDURE C6MartPeriodico.PL_S141AnalisiRisparmioTable(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S141AnalisiRisparmioTable(Rete, CodiceFiscale);

-- S142: DSS142DistibuzionePerRating
DROP PROCEDURE IF EXISTS C6Mart.PL_S142DistibuzionePerRating;
CREATE PROCEDURE C6Mart.PL_S142DistibuzionePerRating(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'RATING 1' AS RATING, 50000.00 AS CONTROVALORE, 50.00 AS Percentage, 0 AS Red, 51 AS Green, 102 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'RATING 2' AS RATING, 30000.00 AS CONTROVALORE, 30.00 AS Percentage, 102 AS Red, 153 AS Green, 204 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'RATING 3' AS RATING, 20000.00 AS CONTROVALORE, 20.00 AS Percentage, 204 AS Red, 102 AS Green, 0 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S142DistibuzionePerRating;
CREATE PROCEDURE C6MartPeriodico.PL_S142DistibuzionePerRating(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S142DistibuzionePerRating(Rete, CodiceFiscale);

-- S143: DSS143DistibuzionePerEmittente
DROP PROCEDURE IF EXISTS C6Mart.PL_S143DistibuzionePerEmittente;
CREATE PROCEDURE C6Mart.PL_S143DistibuzionePerEmittente(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'TipoEmittente 1' AS TipoEmittente, 0 AS Red, 51 AS Green, 102 AS Blue, 50000.00 AS Controvalore, 50.00 AS Percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'TipoEmittente 2' AS TipoEmittente, 102 AS Red, 153 AS Green, 204 AS Blue, 30000.00 AS Controvalore, 30.00 AS Percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'TipoEmittente 3' AS TipoEmittente, 204 AS Red, 102 AS Green, 0 AS Blue, 20000.00 AS Controvalore, 20.00 AS Percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S143DistibuzionePerEmittente;
CREATE PROCEDURE C6MartPeriodico.PL_S143DistibuzionePerEmittente(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S143DistibuzionePerEmittente(Rete, CodiceFiscale);

-- S144: DSS144DistibuzionePerScadenze
DROP PROCEDURE IF EXISTS C6Mart.PL_S144DistibuzionePerScadenze;
CREATE PROCEDURE C6Mart.PL_S144DistibuzionePerScadenze(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Scadenza 1' AS Scadenza, 50000.00 AS Controvalore, 50.00 AS Percentage, 0 AS Red, 51 AS Green, 102 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Scadenza 2' AS Scadenza, 30000.00 AS Controvalore, 30.00 AS Percentage, 102 AS Red, 153 AS Green, 204 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Scadenza 3' AS Scadenza, 20000.00 AS Controvalore, 20.00 AS Percentage, 204 AS Red, 102 AS Green, 0 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S144DistibuzionePerScadenze;
CREATE PROCEDURE C6MartPeriodico.PL_S144DistibuzionePerScadenze(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S144DistibuzionePerScadenze(Rete, CodiceFiscale);

-- S145: DSS145DistibuzionePerTassoRendimento
DROP PROCEDURE IF EXISTS C6Mart.PL_S145DistibuzionePerTassoRendimento;
CREATE PROCEDURE C6Mart.PL_S145DistibuzionePerTassoRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'TipoTasso 1' AS TipoTasso, 50000.00 AS Controvalore, 50.00 AS Percentage, 0 AS Red, 51 AS Green, 102 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'TipoTasso 2' AS TipoTasso, 30000.00 AS Controvalore, 30.00 AS Percentage, 102 AS Red, 153 AS Green, 204 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'TipoTasso 3' AS TipoTasso, 20000.00 AS Controvalore, 20.00 AS Percentage, 204 AS Red, 102 AS Green, 0 AS Blue FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S145DistibuzionePerTassoRendimento;
CREATE PROCEDURE C6MartPeriodico.PL_S145DistibuzionePerTassoRendimento(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S145DistibuzionePerTassoRendimento(Rete, CodiceFiscale);

-- S146: DSS146RischioDiversificazione
DROP PROCEDURE IF EXISTS C6Mart.PL_S146RischioDiversificazione;
CREATE PROCEDURE C6Mart.PL_S146RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50.00 AS Copertura, 50000.00 AS patrimonio, 50.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 50.00 AS diversificazione, 3 AS profiloCode, 50.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30.00 AS Copertura, 30000.00 AS patrimonio, 30.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 30.00 AS diversificazione, 3 AS profiloCode, 30.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20.00 AS Copertura, 20000.00 AS patrimonio, 20.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 20.00 AS diversificazione, 3 AS profiloCode, 20.00 AS var_Profilo, CAST(NULL AS CHAR) AS varString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S146RischioDiversificazione;
CREATE PROCEDURE C6MartPeriodico.PL_S146RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S146RischioDiversificazione(Rete, CodiceFiscale);

-- S147: DSS147SintesiValute
DROP PROCEDURE IF EXISTS C6Mart.PL_S147SintesiValute;
CREATE PROCEDURE C6Mart.PL_S147SintesiValute(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50.00 AS percentuale, 'EUR' AS DIVISA, 50.00E0 AS COPERTURA FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30.00 AS percentuale, 'USD' AS DIVISA, 30.00E0 AS COPERTURA FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20.00 AS percentuale, 'EUR' AS DIVISA, 20.00E0 AS COPERTURA FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S147SintesiValute;
CREATE PROCEDURE C6MartPeriodico.PL_S147SintesiValute(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S147SintesiValute(Rete, CodiceFiscale);

-- S148: DSS148DistribuzioneAssetClass
DROP PROCEDURE IF EXISTS C6Mart.PL_S148DistribuzioneAssetClass;
CREATE PROCEDURE C6Mart.PL_S148DistribuzioneAssetClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Azionario Europa' AS Descrizione, 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Fondo Obbligazionario Euro' AS Descrizione, 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Polizza Vita Unit' AS Descrizione, 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S148DistribuzioneAssetClass;
CREATE PROCEDURE C6MartPeriodico.PL_S148DistribuzioneAssetClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S148DistribuzioneAssetClass(Rete, CodiceFiscale);

-- S149: DSS149DettaglioProdottiAffluent
DROP PROCEDURE IF EXISTS C6Mart.PL_S149DettaglioProdottiAffluent;
CREATE PROCEDURE C6Mart.PL_S149DettaglioProdottiAffluent(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 100000.00 AS Totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S149DettaglioProdottiAffluent;
CREATE PROCEDURE C6MartPeriodico.PL_S149DettaglioProdottiAffluent(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S149DettaglioProdottiAffluent(Rete, CodiceFiscale);

-- S155: DSS155PatrimonioImmobiliare
DROP PROCEDURE IF EXISTS C6Mart.PL_S155PatrimonioImmobiliare;
CREATE PROCEDURE C6Mart.PL_S155PatrimonioImmobiliare(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Localita 1' AS Localita, 'Affitti 1' AS Affitti, 50000.00 AS Valore, 50.00 AS ValoreProQuota, 'DESCRIZIONE 1' AS DESCRIZIONE, 'TIPOLOGIA 1' AS TIPOLOGIA, 50.00 AS AFFITTOPERCEPITO, 50.00 AS Valore_ProQuota, 'TipologiaDiritto 1' AS TipologiaDiritto, 50.00 AS ProQuota, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto, 100.00 AS TotaleProQuota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Localita 2' AS Localita, 'Affitti 2' AS Affitti, 30000.00 AS Valore, 30.00 AS ValoreProQuota, 'DESCRIZIONE 2' AS DESCRIZIONE, 'TIPOLOGIA 2' AS TIPOLOGIA, 30.00 AS AFFITTOPERCEPITO, 30.00 AS Valore_ProQuota, 'TipologiaDiritto 2' AS TipologiaDiritto, 30.00 AS ProQuota, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto, 100.00 AS TotaleProQuota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Localita 3' AS Localita, 'Affitti 3' AS Affitti, 20000.00 AS Valore, 20.00 AS ValoreProQuota, 'DESCRIZIONE 3' AS DESCRIZIONE, 'TIPOLOGIA 3' AS TIPOLOGIA, 20.00 AS AFFITTOPERCEPITO, 20.00 AS Valore_ProQuota, 'TipologiaDiritto 3' AS TipologiaDiritto, 20.00 AS ProQuota, 100000.00 AS TOTALE, 100000.00 AS TotaleAffitto, 100.00 AS TotaleProQuota FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S155PatrimonioImmobiliare;
CREATE PROCEDURE C6MartPeriodico.PL_S155PatrimonioImmobiliare(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S155PatrimonioImmobiliare(Rete, CodiceFiscale);

-- S156: DSS156AltroPatrimonio
DROP PROCEDURE IF EXISTS C6Mart.PL_S156AltroPatrimonio;
CREATE PROCEDURE C6Mart.PL_S156AltroPatrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Valore, 'DENOMINAZIONE 1' AS DENOMINAZIONE, 1 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Valore, 'DENOMINAZIONE 2' AS DENOMINAZIONE, 2 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Valore, 'DENOMINAZIONE 3' AS DENOMINAZIONE, 3 AS NUMEROQUOTE, 100000.00 AS TOTALE FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S156AltroPatrimonio;
CREATE PROCEDURE C6MartPeriodico.PL_S156AltroPatrimonio(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S156AltroPatrimonio(Rete, CodiceFiscale);

-- S157: DSS157ConfrontoPiramideAttualeModello
DROP PROCEDURE IF EXISTS C6Mart.PL_S157ConfrontoPiramideAttualeModello;
CREATE PROCEDURE C6Mart.PL_S157ConfrontoPiramideAttualeModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS needarea, 20000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, 20.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 50.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 50.00 AS copertura_risfin, 'CodInterno 1' AS CodInterno, 'NomeProdotto 1' AS NomeProdotto, 50000.00 AS ControValore, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS needarea, 40000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, 40.00 AS percentualeAttuale, 35.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 30.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 30.00 AS copertura_risfin, 'CodInterno 2' AS CodInterno, 'NomeProdotto 2' AS NomeProdotto, 30000.00 AS ControValore, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Pre' AS needarea, 25000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, 25.00 AS percentualeAttuale, 25.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 20.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 20.00 AS copertura_risfin, 'CodInterno 3' AS CodInterno, 'NomeProdotto 3' AS NomeProdotto, 20000.00 AS ControValore, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Ris' AS needarea, 15000.00 AS controvaloreAttuale, CAST(NULL AS CHAR) AS var_needareaString, 10.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 10.00 AS copertura_needarea, 15.00 AS percentualeAttuale, 15.00 AS percentualeModello, CAST(NULL AS CHAR) AS var_tot_pirString, 10.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 10.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 10.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 10.00 AS copertura_risfin, 'CodInterno 4' AS CodInterno, 'NomeProdotto 4' AS NomeProdotto, 10000.00 AS ControValore, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S157ConfrontoPiramideAttualeModello;
CREATE PROCEDURE C6MartPeriodico.PL_S157ConfrontoPiramideAttualeModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S157ConfrontoPiramideAttualeModello(Rete, CodiceFiscale);

-- S158: DSS158PiramideModello
DROP PROCEDURE IF EXISTS C6Mart.PL_S158PiramideModello;
CREATE PROCEDURE C6Mart.PL_S158PiramideModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 100000.00 AS Totale, 'need_breve 1' AS need_breve, 100.00E0 AS totale_percentuale, 1 AS NumeroProgettiInv, 'Default' AS nome_progetto, 50.00 AS perc_need, 'orizz_temp 1' AS orizz_temp, 50000.00 AS Controvalore, 'NomePrg 1' AS NomePrg, 50.00 AS VarPrg, 'OrizzTempPrg 1' AS OrizzTempPrg, 50000.00 AS ControvalorePrg FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale, 'need_breve 2' AS need_breve, 100.00E0 AS totale_percentuale, 2 AS NumeroProgettiInv, 'Progetto investimento' AS nome_progetto, 30.00 AS perc_need, 'orizz_temp 2' AS orizz_temp, 30000.00 AS Controvalore, 'NomePrg 2' AS NomePrg, 30.00 AS VarPrg, 'OrizzTempPrg 2' AS OrizzTempPrg, 30000.00 AS ControvalorePrg FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 100000.00 AS Totale, 'need_breve 3' AS need_breve, 100.00E0 AS totale_percentuale, 3 AS NumeroProgettiInv, 'Default' AS nome_progetto, 20.00 AS perc_need, 'orizz_temp 3' AS orizz_temp, 20000.00 AS Controvalore, 'NomePrg 3' AS NomePrg, 20.00 AS VarPrg, 'OrizzTempPrg 3' AS OrizzTempPrg, 20000.00 AS ControvalorePrg FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S158PiramideModello;
CREATE PROCEDURE C6MartPeriodico.PL_S158PiramideModello(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S158PiramideModello(Rete, CodiceFiscale);

-- S159: DSS159PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S159PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S159PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S159PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S159PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S159PatrimonioFinanziario(Rete, CodiceFiscale);

-- S160: DSS160ProdottiAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S160ProdottiAreeBisogno;
CREATE PROCEDURE C6Mart.PL_S160ProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 20000.00 AS Controvalore, 'Liq' AS needarea, 'Liquidità' AS needareades, 20000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, 1 AS ORDINAMENTO_PROGETTO, 'Default' AS nome_progetto, 20000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 50.00 AS var_need_prog, '31/03/2026' AS dataSottoscrizione, 'SFO000101' AS contrattoDossier, 'Fondo Azionario Europa' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 50.00 AS varProdotto, '50.000,00' AS CreditRiskString, 'CreditRiskEmit 1' AS CreditRiskEmit, 'PerformanceYTD 1' AS PerformanceYTD, 'performanceDS 1' AS performanceDS, '50,00' AS copertura_needareaString, '31/03/2026' AS datadiSottoscrizione, 'conto 1' AS conto, 50000.00 AS SALDO_DISPONIBILE, 'NumContratto 1' AS NumContratto, '31/03/2026' AS DataSott, 'NomeProdotto 1' AS NomeProdotto, 'CodInterno 1' AS CodInterno, 'CodSottoprodotto 1' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 50000.00 AS Controvalore, 'Pre' AS needarea, 'Previdenza' AS needareades, 80000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, 2 AS ORDINAMENTO_PROGETTO, 'Progetto casa' AS nome_progetto, 50000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 30.00 AS var_need_prog, '30/06/2026' AS dataSottoscrizione, 'SFO000102' AS contrattoDossier, 'Fondo Obbligazionario Euro' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 30.00 AS varProdotto, '30.000,00' AS CreditRiskString, 'CreditRiskEmit 2' AS CreditRiskEmit, 'PerformanceYTD 2' AS PerformanceYTD, 'performanceDS 2' AS performanceDS, '30,00' AS copertura_needareaString, '30/06/2026' AS datadiSottoscrizione, 'conto 2' AS conto, 30000.00 AS SALDO_DISPONIBILE, 'NumContratto 2' AS NumContratto, '30/06/2026' AS DataSott, 'NomeProdotto 2' AS NomeProdotto, 'CodInterno 2' AS CodInterno, 'CodSottoprodotto 2' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 'Pre' AS needarea, 'Previdenza' AS needareades, 80000.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, 3 AS ORDINAMENTO_PROGETTO, 'Progetto pensione' AS nome_progetto, 30000.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 20.00 AS var_need_prog, '30/09/2026' AS dataSottoscrizione, 'SFO000103' AS contrattoDossier, 'Polizza Vita Unit' AS descrizione, 'GP' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 20.00 AS varProdotto, '20.000,00' AS CreditRiskString, 'CreditRiskEmit 3' AS CreditRiskEmit, 'PerformanceYTD 3' AS PerformanceYTD, 'performanceDS 3' AS performanceDS, '20,00' AS copertura_needareaString, '30/09/2026' AS datadiSottoscrizione, 'conto 3' AS conto, 20000.00 AS SALDO_DISPONIBILE, 'NumContratto 3' AS NumContratto, '30/09/2026' AS DataSott, 'NomeProdotto 3' AS NomeProdotto, 'CodInterno 3' AS CodInterno, 'CodSottoprodotto 3' AS CodSottoprodotto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S160ProdottiAreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S160ProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S160ProdottiAreeBisogno(Rete, CodiceFiscale);

-- S162: DSS162DettaglioProdotti
DROP PROCEDURE IF EXISTS C6Mart.PL_D2_S162DettaglioProdotti;
CREATE PROCEDURE C6Mart.PL_D2_S162DettaglioProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondi' AS tipoProdotto, CAST(NULL AS CHAR) AS VarPercString, 50.00 AS varPerc, CAST(NULL AS CHAR) AS VersatoNettoString, 50000.00 AS versatoNetto, CAST(NULL AS CHAR) AS MinusPlusValenzaString, 50000.00 AS MinusPlusValenza, 'BF' AS intermediario, '31/03/2026' AS dataDiSottoscrizioni, 'Fondo Azionario Europa' AS descrizione, 50000.00 AS controvalore, '50.000,00' AS CreditRiskString, 'CreditRiskEmit 1' AS CreditRiskEmit, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS TotaleCTV, CAST(NULL AS CHAR) AS totaleVersatoNettoString, 100000.00 AS totaleVersatoNetto, CAST(NULL AS CHAR) AS TotaleMinusString, 100000.00 AS TotaleMinus, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Fondi' AS tipoProdotto, CAST(NULL AS CHAR) AS VarPercString, 30.00 AS varPerc, CAST(NULL AS CHAR) AS VersatoNettoString, 30000.00 AS versatoNetto, CAST(NULL AS CHAR) AS MinusPlusValenzaString, 30000.00 AS MinusPlusValenza, 'BF' AS intermediario, '30/06/2026' AS dataDiSottoscrizioni, 'Fondo Obbligazionario Euro' AS descrizione, 30000.00 AS controvalore, '30.000,00' AS CreditRiskString, 'CreditRiskEmit 2' AS CreditRiskEmit, '1' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS TotaleCTV, CAST(NULL AS CHAR) AS totaleVersatoNettoString, 100000.00 AS totaleVersatoNetto, CAST(NULL AS CHAR) AS TotaleMinusString, 100000.00 AS TotaleMinus, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Polizze' AS tipoProdotto, CAST(NULL AS CHAR) AS VarPercString, 20.00 AS varPerc, CAST(NULL AS CHAR) AS VersatoNettoString, 20000.00 AS versatoNetto, CAST(NULL AS CHAR) AS MinusPlusValenzaString, 20000.00 AS MinusPlusValenza, 'Banca Alfa' AS intermediario, '30/09/2026' AS dataDiSottoscrizioni, 'Polizza Vita Unit' AS descrizione, 20000.00 AS controvalore, '20.000,00' AS CreditRiskString, 'CreditRiskEmit 3' AS CreditRiskEmit, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS TotaleCTV, CAST(NULL AS CHAR) AS totaleVersatoNettoString, 100000.00 AS totaleVersatoNetto, CAST(NULL AS CHAR) AS TotaleMinusString, 100000.00 AS TotaleMinus, CAST(NULL AS CHAR) AS totaleVarString, 100000.00 AS totaleVar FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_D2_S162DettaglioProdotti;
CREATE PROCEDURE C6MartPeriodico.PL_D2_S162DettaglioProdotti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_D2_S162DettaglioProdotti(Rete, CodiceFiscale);

-- S163: DSS163PatrimonioFinanziario
DROP PROCEDURE IF EXISTS C6Mart.PL_S163PatrimonioFinanziario;
CREATE PROCEDURE C6Mart.PL_S163PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S163PatrimonioFinanziario;
CREATE PROCEDURE C6MartPeriodico.PL_S163PatrimonioFinanziario(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S163PatrimonioFinanziario(Rete, CodiceFiscale);

-- S164: DSS164PolizzeAltriIstituti
DROP PROCEDURE IF EXISTS C6Mart.PL_S164PolizzeAltriIstituti;
CREATE PROCEDURE C6Mart.PL_S164PolizzeAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'BF' AS intermediario, DATE '2026-03-31' AS dataDiSottoscrizione, DATE '2026-03-31' AS dataDiScadenza, 'Fondo Azionario Europa' AS descrizione, 'tipologiaPolizza 1' AS tipologiaPolizza, 50000.00 AS prestazioneAssicurata, 'tipoVersamento 1' AS tipoVersamento, 50000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'BF' AS intermediario, DATE '2026-06-30' AS dataDiSottoscrizione, DATE '2026-06-30' AS dataDiScadenza, 'Fondo Obbligazionario Euro' AS descrizione, 'tipologiaPolizza 2' AS tipologiaPolizza, 30000.00 AS prestazioneAssicurata, 'tipoVersamento 2' AS tipoVersamento, 30000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Banca Alfa' AS intermediario, DATE '2026-09-30' AS dataDiSottoscrizione, DATE '2026-09-30' AS dataDiScadenza, 'Polizza Vita Unit' AS descrizione, 'tipologiaPolizza 3' AS tipologiaPolizza, 20000.00 AS prestazioneAssicurata, 'tipoVersamento 3' AS tipoVersamento, 20000.00 AS AmmontareVersamento FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S164PolizzeAltriIstituti;
CREATE PROCEDURE C6MartPeriodico.PL_S164PolizzeAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S164PolizzeAltriIstituti(Rete, CodiceFiscale);

-- S165: DSS165FondiAltriIstituti
DROP PROCEDURE IF EXISTS C6Mart.PL_S165FondiAltriIstituti;
CREATE PROCEDURE C6Mart.PL_S165FondiAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'BF' AS Intermediario, '31/03/2026' AS dataSottoscrizione, 'descrizione_prodotto 1' AS descrizione_prodotto, 50000.00 AS controvalore, 'tipo_versamento 1' AS tipo_versamento, 50000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 1' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 50.00 AS var_prodotto, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'BF' AS Intermediario, '30/06/2026' AS dataSottoscrizione, 'descrizione_prodotto 2' AS descrizione_prodotto, 30000.00 AS controvalore, 'tipo_versamento 2' AS tipo_versamento, 30000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 2' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 30.00 AS var_prodotto, '1' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Banca Alfa' AS Intermediario, '30/09/2026' AS dataSottoscrizione, 'descrizione_prodotto 3' AS descrizione_prodotto, 20000.00 AS controvalore, 'tipo_versamento 3' AS tipo_versamento, 20000.00 AS ammontare, CAST(NULL AS CHAR) AS CreditRiskString, 'CreditRisk 3' AS CreditRisk, CAST(NULL AS CHAR) AS var_prodottoString, 20.00 AS var_prodotto, '0' AS ProdNonInCatalogo, 100.00 AS Copertura_Totale, 100000.00 AS somma_controval, CAST(NULL AS CHAR) AS var_totaleString, 100.00 AS var_totale FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S165FondiAltriIstituti;
CREATE PROCEDURE C6MartPeriodico.PL_S165FondiAltriIstituti(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S165FondiAltriIstituti(Rete, CodiceFiscale);

-- S169: DSS169RischioMercatoRischioCredito
DROP PROCEDURE IF EXISTS C6Mart.PL_S169RischioMercatoRischioCredito;
CREATE PROCEDURE C6Mart.PL_S169RischioMercatoRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Fondo Azionario Europa' AS Descrizione, 50000.00 AS Controvalore, 50.00 AS Percentuale, 'InstituteName 1' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 50.00 AS var, 50.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 50.00 AS coverage, 50.00 AS Ully_perc, 1 AS ordine, 50000.00 AS CTV, 50.00 AS percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Fondo Obbligazionario Euro' AS Descrizione, 30000.00 AS Controvalore, 30.00 AS Percentuale, 'InstituteName 2' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 30.00 AS var, 30.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 30.00 AS coverage, 30.00 AS Ully_perc, 2 AS ordine, 30000.00 AS CTV, 30.00 AS percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Polizza Vita Unit' AS Descrizione, 20000.00 AS Controvalore, 20.00 AS Percentuale, 'InstituteName 3' AS InstituteName, CAST(NULL AS CHAR) AS riskClassString, 2 AS riskClass, 2 AS riskClassMax, CAST(NULL AS CHAR) AS varString, 20.00 AS var, 20.00 AS varMax, CAST(NULL AS CHAR) AS coverageString, 20.00 AS coverage, 20.00 AS Ully_perc, 3 AS ordine, 20000.00 AS CTV, 20.00 AS percentage FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S169RischioMercatoRischioCredito;
CREATE PROCEDURE C6MartPeriodico.PL_S169RischioMercatoRischioCredito(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S169RischioMercatoRischioCredito(Rete, CodiceFiscale);

-- S170: DSS170RischioDiversificazione
DROP PROCEDURE IF EXISTS C6Mart.PL_S170RischioDiversificazione;
CREATE PROCEDURE C6Mart.PL_S170RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 1 AS ID, 50.00 AS Copertura, 50000.00 AS Controvalore, 50000.00 AS patrimonio, 50.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 50.00 AS diversificazione, 1 AS ordine, 'complessita 1' AS complessita, 3 AS profiloCode, 50.00 AS var_profilo, 50000.00 AS CTV_AGGREG, 'CREDITRISK 1' AS CREDITRISK, CAST(NULL AS CHAR) AS varString, 50.00 AS RischioCreditoMassimo, 50.00 AS varMassimo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 2 AS ID, 30.00 AS Copertura, 30000.00 AS Controvalore, 30000.00 AS patrimonio, 30.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 30.00 AS diversificazione, 2 AS ordine, 'complessita 2' AS complessita, 3 AS profiloCode, 30.00 AS var_profilo, 30000.00 AS CTV_AGGREG, 'CREDITRISK 2' AS CREDITRISK, CAST(NULL AS CHAR) AS varString, 30.00 AS RischioCreditoMassimo, 30.00 AS varMassimo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS ID, 20.00 AS Copertura, 20000.00 AS Controvalore, 20000.00 AS patrimonio, 20.00 AS var, CAST(NULL AS CHAR) AS coperturaString, 20.00 AS diversificazione, 3 AS ordine, 'complessita 3' AS complessita, 3 AS profiloCode, 20.00 AS var_profilo, 20000.00 AS CTV_AGGREG, 'CREDITRISK 3' AS CREDITRISK, CAST(NULL AS CHAR) AS varString, 20.00 AS RischioCreditoMassimo, 20.00 AS varMassimo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S170RischioDiversificazione;
CREATE PROCEDURE C6MartPeriodico.PL_S170RischioDiversificazione(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S170RischioDiversificazione(Rete, CodiceFiscale);

-- S171: DSS171PatrimonioNonRappresentabileAssettClass
DROP PROCEDURE IF EXISTS C6Mart.PL_S171PatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6Mart.PL_S171PatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Contratto 1' AS Contratto, 'Fondo Azionario Europa' AS Descrizione, 'Fondi' AS Tipo_Prodotto, 'BF' AS Intermediario, 'Area 1' AS Area, 'Progetto 1' AS Progetto, 'AreaProgetto 1' AS AreaProgetto, 50000.00 AS Controvalore, 50000.00 AS controvalore_contratto, '31/03/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Contratto 2' AS Contratto, 'Fondo Obbligazionario Euro' AS Descrizione, 'Fondi' AS Tipo_Prodotto, 'BF' AS Intermediario, 'Area 2' AS Area, 'Progetto 2' AS Progetto, 'AreaProgetto 2' AS AreaProgetto, 30000.00 AS Controvalore, 30000.00 AS controvalore_contratto, '30/06/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Contratto 3' AS Contratto, 'Polizza Vita Unit' AS Descrizione, 'Polizze' AS Tipo_Prodotto, 'Banca Alfa' AS Intermediario, 'Area 3' AS Area, 'Progetto 3' AS Progetto, 'AreaProgetto 3' AS AreaProgetto, 20000.00 AS Controvalore, 20000.00 AS controvalore_contratto, '30/09/2026' AS DataSottoscrizione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S171PatrimonioNonRappresentabileAssettClass;
CREATE PROCEDURE C6MartPeriodico.PL_S171PatrimonioNonRappresentabileAssettClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S171PatrimonioNonRappresentabileAssettClass(Rete, CodiceFiscale);

-- S172: DSS172ProtezioneCapitaleAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S172ProtezioneCapitaleAreeBisogno;
CREATE PROCEDURE C6Mart.PL_S172ProtezioneCapitaleAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Linea 1' AS Linea, 'Contratto 1' AS Contratto, 50000.00 AS VersatoNetto, 50000.00 AS Controvalore, 50000.00 AS ComponentePerformance, 50000.00 AS ComponenteProtezione, 50000.00 AS ControvaloreProtetto, '31/03/2026' AS DataRiferimento, 50.00 AS PercentualePerformance, 50.00 AS PercentualeProtezione, 'Liq' AS needarea, 50000.00 AS controvaloreAttuale, 50000.00 AS capprot, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_tot_pirString, 50.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 50.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 50.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 50.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea 2' AS Linea, 'Contratto 2' AS Contratto, 30000.00 AS VersatoNetto, 30000.00 AS Controvalore, 30000.00 AS ComponentePerformance, 30000.00 AS ComponenteProtezione, 30000.00 AS ControvaloreProtetto, '30/06/2026' AS DataRiferimento, 30.00 AS PercentualePerformance, 30.00 AS PercentualeProtezione, 'Inv' AS needarea, 30000.00 AS controvaloreAttuale, 30000.00 AS capprot, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_tot_pirString, 30.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 30.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 30.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 30.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea 3' AS Linea, 'Contratto 3' AS Contratto, 20000.00 AS VersatoNetto, 20000.00 AS Controvalore, 20000.00 AS ComponentePerformance, 20000.00 AS ComponenteProtezione, 20000.00 AS ControvaloreProtetto, '30/09/2026' AS DataRiferimento, 20.00 AS PercentualePerformance, 20.00 AS PercentualeProtezione, 'Pre' AS needarea, 20000.00 AS controvaloreAttuale, 20000.00 AS capprot, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_tot_pirString, 20.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 20.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 20.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 20.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Linea 4' AS Linea, 'Contratto 4' AS Contratto, 10000.00 AS VersatoNetto, 10000.00 AS Controvalore, 10000.00 AS ComponentePerformance, 10000.00 AS ComponenteProtezione, 10000.00 AS ControvaloreProtetto, '31/03/2026' AS DataRiferimento, 10.00 AS PercentualePerformance, 10.00 AS PercentualeProtezione, 'Ris' AS needarea, 10000.00 AS controvaloreAttuale, 10000.00 AS capprot, CAST(NULL AS CHAR) AS var_needareaString, 10.00 AS var_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 10.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_tot_pirString, 10.00 AS var_tot_pir, CAST(NULL AS CHAR) AS copertura_tot_pirString, 10.00 AS copertura_tot_pir, CAST(NULL AS CHAR) AS var_risfinString, 10.00 AS var_risfin, CAST(NULL AS CHAR) AS copertura_risfinString, 10.00 AS copertura_risfin, CAST(NULL AS CHAR) AS var_totString, 100.00 AS var_tot, CAST(NULL AS CHAR) AS copertura_totString, 100.00 AS copertura_tot FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S172ProtezioneCapitaleAreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S172ProtezioneCapitaleAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S172ProtezioneCapitaleAreeBisogno(Rete, CodiceFiscale);

-- S177: DSS177ProfiloDiRischioAdeguatezza
DROP PROCEDURE IF EXISTS C6Mart.PL_S177ProfiloDiRischioAdeguatezza;
CREATE PROCEDURE C6Mart.PL_S177ProfiloDiRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 50.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '31/03/2026' AS dataInizioValidita, '31/03/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 30.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/06/2026' AS dataInizioValidita, '30/06/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 3 AS codiceProfilo, 'Bilanciato' AS nomeProfilo, 'Profilo bilanciato' AS DescrizioneProfilo, 20.00 AS varMassimo, '3' AS RiskClass, '3' AS Experince, 'Esperienza media' AS descrizioneEsperienza, '30/09/2026' AS dataInizioValidita, '30/09/2026' AS dataScadenzaProfilo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S177ProfiloDiRischioAdeguatezza;
CREATE PROCEDURE C6MartPeriodico.PL_S177ProfiloDiRischioAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S177ProfiloDiRischioAdeguatezza(Rete, CodiceFiscale);

-- S178: DSS178IndicatoriEsitoAdeguatezza
DROP PROCEDURE IF EXISTS C6Mart.PL_S178IndicatoriEsitoAdeguatezza;
CREATE PROCEDURE C6Mart.PL_S178IndicatoriEsitoAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Indicatore 1' AS Indicatore, 'DescrizioneEsito 1' AS DescrizioneEsito, 'Adeguato 1' AS Adeguato, 'ID 1' AS ID, 'Testo 1' AS Testo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Indicatore 2' AS Indicatore, 'DescrizioneEsito 2' AS DescrizioneEsito, 'Adeguato 2' AS Adeguato, 'ID 2' AS ID, 'Testo 2' AS Testo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Indicatore 3' AS Indicatore, 'DescrizioneEsito 3' AS DescrizioneEsito, 'Adeguato 3' AS Adeguato, 'ID 3' AS ID, 'Testo 3' AS Testo FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S178IndicatoriEsitoAdeguatezza;
CREATE PROCEDURE C6MartPeriodico.PL_S178IndicatoriEsitoAdeguatezza(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S178IndicatoriEsitoAdeguatezza(Rete, CodiceFiscale);

-- S179: DSS179EmittentiConcentrazioneAlta
DROP PROCEDURE IF EXISTS C6Mart.PL_S179EmittentiConcentrazioneAlta;
CREATE PROCEDURE C6Mart.PL_S179EmittentiConcentrazioneAlta(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Emittente 1' AS Emittente, 50000.00 AS ObbligazioniControvalore, 'ObbligazioniConcentrazione 1' AS ObbligazioniConcentrazione, 50000.00 AS AzioniControvalore, 'AzioniConcentrazione 1' AS AzioniConcentrazione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Emittente 2' AS Emittente, 30000.00 AS ObbligazioniControvalore, 'ObbligazioniConcentrazione 2' AS ObbligazioniConcentrazione, 30000.00 AS AzioniControvalore, 'AzioniConcentrazione 2' AS AzioniConcentrazione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Emittente 3' AS Emittente, 20000.00 AS ObbligazioniControvalore, 'ObbligazioniConcentrazione 3' AS ObbligazioniConcentrazione, 20000.00 AS AzioniControvalore, 'AzioniConcentrazione 3' AS AzioniConcentrazione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S179EmittentiConcentrazioneAlta;
CREATE PROCEDURE C6MartPeriodico.PL_S179EmittentiConcentrazioneAlta(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S179EmittentiConcentrazioneAlta(Rete, CodiceFiscale);

-- S180: DSS180ProdottiAltaComplessita
DROP PROCEDURE IF EXISTS C6Mart.PL_S180ProdottiAltaComplessita;
CREATE PROCEDURE C6Mart.PL_S180ProdottiAltaComplessita(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'CodiceContratto 1' AS CodiceContratto, 'NomeProdotto 1' AS NomeProdotto, 50000.00 AS Controvalore, 50.00 AS Peso, 100000.00 AS TotalePatrimonio FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'CodiceContratto 2' AS CodiceContratto, 'NomeProdotto 2' AS NomeProdotto, 30000.00 AS Controvalore, 30.00 AS Peso, 100000.00 AS TotalePatrimonio FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'CodiceContratto 3' AS CodiceContratto, 'NomeProdotto 3' AS NomeProdotto, 20000.00 AS Controvalore, 20.00 AS Peso, 100000.00 AS TotalePatrimonio FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S180ProdottiAltaComplessita;
CREATE PROCEDURE C6MartPeriodico.PL_S180ProdottiAltaComplessita(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S180ProdottiAltaComplessita(Rete, CodiceFiscale);

-- S331: DSS331AreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S331AreeBisogno;
CREATE PROCEDURE C6Mart.PL_S331AreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liquidità' AS AreaName, 50000.00 AS ControvaloreAttuale, 50000.00 AS ControvaloreProtetto, 50000.00 AS ContributoProtezione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Investimento' AS AreaName, 30000.00 AS ControvaloreAttuale, 30000.00 AS ControvaloreProtetto, 30000.00 AS ContributoProtezione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Previdenza' AS AreaName, 20000.00 AS ControvaloreAttuale, 20000.00 AS ControvaloreProtetto, 20000.00 AS ContributoProtezione FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S331AreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S331AreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S331AreeBisogno(Rete, CodiceFiscale);

-- S332: DSS332FviCS80
DROP PROCEDURE IF EXISTS C6Mart.PL_S332FviCS80;
CREATE PROCEDURE C6Mart.PL_S332FviCS80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 50000.00 AS Controvalore, 50.00 AS Percentuale, 'Liquidità' AS assetclassname, 'LIQ' AS AssetClassId, 50000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 30000.00 AS Controvalore, 30.00 AS Percentuale, 'Obbligazionario' AS assetclassname, 'OBB' AS AssetClassId, 30000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 20000.00 AS Controvalore, 20.00 AS Percentuale, 'Azionario' AS assetclassname, 'AZI' AS AssetClassId, 20000.00 AS patrimonioFinanziarioCTV, 'BF' AS banca FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S332FviCS80;
CREATE PROCEDURE C6MartPeriodico.PL_S332FviCS80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S332FviCS80(Rete, CodiceFiscale);

-- S334: DSS334CrescitaProt80
DROP PROCEDURE IF EXISTS C6Mart.PL_S334CrescitaProt80;
CREATE PROCEDURE C6Mart.PL_S334CrescitaProt80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'DES_PROD 1' AS DES_PROD, 'COD_CONF 1' AS COD_CONF, 50.00 AS QUOTA, 50000.00 AS NUMEROQUOTE, 50000.00 AS CONTROVALORE, '31/03/2026' AS DATARIF, 'DES_MAX 1' AS DES_MAX, 50.00 AS QUOTA_MAX, 50.00 AS QUOTA_MAX_PERC, '31/03/2026' AS DATARIF_MAX, 'DES_PROT 1' AS DES_PROT, 50.00 AS QUOTA_PROT, 50000.00 AS NUMEROQUOTE_PROT, 50000.00 AS CONTROVALORE_PROT, 'TIP_PROD 1' AS TIP_PROD, 'COD_INT 1' AS COD_INT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DES_PROD 2' AS DES_PROD, 'COD_CONF 2' AS COD_CONF, 30.00 AS QUOTA, 30000.00 AS NUMEROQUOTE, 30000.00 AS CONTROVALORE, '30/06/2026' AS DATARIF, 'DES_MAX 2' AS DES_MAX, 30.00 AS QUOTA_MAX, 30.00 AS QUOTA_MAX_PERC, '30/06/2026' AS DATARIF_MAX, 'DES_PROT 2' AS DES_PROT, 30.00 AS QUOTA_PROT, 30000.00 AS NUMEROQUOTE_PROT, 30000.00 AS CONTROVALORE_PROT, 'TIP_PROD 2' AS TIP_PROD, 'COD_INT 2' AS COD_INT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'DES_PROD 3' AS DES_PROD, 'COD_CONF 3' AS COD_CONF, 20.00 AS QUOTA, 20000.00 AS NUMEROQUOTE, 20000.00 AS CONTROVALORE, '30/09/2026' AS DATARIF, 'DES_MAX 3' AS DES_MAX, 20.00 AS QUOTA_MAX, 20.00 AS QUOTA_MAX_PERC, '30/09/2026' AS DATARIF_MAX, 'DES_PROT 3' AS DES_PROT, 20.00 AS QUOTA_PROT, 20000.00 AS NUMEROQUOTE_PROT, 20000.00 AS CONTROVALORE_PROT, 'TIP_PROD 3' AS TIP_PROD, 'COD_INT 3' AS COD_INT FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S334CrescitaProt80;
CREATE PROCEDURE C6MartPeriodico.PL_S334CrescitaProt80(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S334CrescitaProt80(Rete, CodiceFiscale);

-- S43BIS: DSS43ProdottiAreeBisogno, DSS43BISProdottiAreeBisogno
DROP PROCEDURE IF EXISTS C6Mart.PL_S43BISProdottiAreeBisogno;
CREATE PROCEDURE C6Mart.PL_S43BISProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 8000.00 AS Controvalore, 'Liq' AS needarea, 'Liquidità' AS needareades, 23800.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, 1 AS ORDINAMENTO_PROGETTO, 'Default' AS nome_progetto, 23800.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 50.00 AS var_need_prog, '31/03/2026' AS dataSottoscrizione, 'F000456-11' AS contrattoDossier, 'Conto deposito' AS descrizione, 'CC' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 50.00 AS varProdotto, '50.000,00' AS CreditRiskString, 'CreditRiskEmit 1' AS CreditRiskEmit, 'PerformanceYTD 1' AS PerformanceYTD, 'performanceDS 1' AS performanceDS, '50,00' AS copertura_needareaString, '31/03/2026' AS datadiSottoscrizione, 'conto 1' AS conto, 50000.00 AS SALDO_DISPONIBILE, 'NumContratto 1' AS NumContratto, '31/03/2026' AS DataSott, 'NomeProdotto 1' AS NomeProdotto, 'CodInterno 1' AS CodInterno, 'CodSottoprodotto 1' AS CodSottoprodotto, '30/06/2025' AS dataAssociazione, 50000.00 AS VersatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString, 50000.00 AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString, '50,00' AS copertura_need_progString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 15800.00 AS Controvalore, 'Liq' AS needarea, 'Liquidità' AS needareades, 23800.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, 1 AS ORDINAMENTO_PROGETTO, 'Default' AS nome_progetto, 23800.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 30.00 AS var_need_prog, '30/06/2026' AS dataSottoscrizione, 'F000456-12' AS contrattoDossier, 'Fondo Monetario Euro' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 30.00 AS varProdotto, '30.000,00' AS CreditRiskString, 'CreditRiskEmit 2' AS CreditRiskEmit, 'PerformanceYTD 2' AS PerformanceYTD, 'performanceDS 2' AS performanceDS, '30,00' AS copertura_needareaString, '30/06/2026' AS datadiSottoscrizione, 'conto 2' AS conto, 30000.00 AS SALDO_DISPONIBILE, 'NumContratto 2' AS NumContratto, '30/06/2026' AS DataSott, 'NomeProdotto 2' AS NomeProdotto, 'CodInterno 2' AS CodInterno, 'CodSottoprodotto 2' AS CodSottoprodotto, '30/06/2025' AS dataAssociazione, 30000.00 AS VersatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString, 30000.00 AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString, '30,00' AS copertura_need_progString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 12000.00 AS Controvalore, 'Inv' AS needarea, 'Investimento' AS needareades, 20600.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, 2 AS ORDINAMENTO_PROGETTO, 'Progetto investimento' AS nome_progetto, 20600.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 20.00 AS var_need_prog, '30/09/2026' AS dataSottoscrizione, 'F000456-21' AS contrattoDossier, 'Fondo Azionario Globale' AS descrizione, 'FO' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 20.00 AS varProdotto, '20.000,00' AS CreditRiskString, 'CreditRiskEmit 3' AS CreditRiskEmit, 'PerformanceYTD 3' AS PerformanceYTD, 'performanceDS 3' AS performanceDS, '20,00' AS copertura_needareaString, '30/09/2026' AS datadiSottoscrizione, 'conto 3' AS conto, 20000.00 AS SALDO_DISPONIBILE, 'NumContratto 3' AS NumContratto, '30/09/2026' AS DataSott, 'NomeProdotto 3' AS NomeProdotto, 'CodInterno 3' AS CodInterno, 'CodSottoprodotto 3' AS CodSottoprodotto, '30/06/2025' AS dataAssociazione, 20000.00 AS VersatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString, 20000.00 AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString, '20,00' AS copertura_need_progString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 8600.00 AS Controvalore, 'Inv' AS needarea, 'Investimento' AS needareades, 20600.00 AS somma_controval_needarea, CAST(NULL AS CHAR) AS var_needareaString, 10.00 AS var_needarea, 2 AS ORDINAMENTO_PROGETTO, 'Progetto investimento' AS nome_progetto, 20600.00 AS somma_controval_need_prog, CAST(NULL AS CHAR) AS var_need_progString, 10.00 AS var_need_prog, '31/03/2026' AS dataSottoscrizione, 'F000456-22' AS contrattoDossier, 'Gestione Bilanciata' AS descrizione, 'GP' AS Tipo_Prodotto, CAST(NULL AS CHAR) AS varProdottoString, 10.00 AS varProdotto, '50.000,00' AS CreditRiskString, 'CreditRiskEmit 4' AS CreditRiskEmit, 'PerformanceYTD 4' AS PerformanceYTD, 'performanceDS 4' AS performanceDS, '50,00' AS copertura_needareaString, '31/03/2026' AS datadiSottoscrizione, 'conto 4' AS conto, 10000.00 AS SALDO_DISPONIBILE, 'NumContratto 4' AS NumContratto, '31/03/2026' AS DataSott, 'NomeProdotto 4' AS NomeProdotto, 'CodInterno 4' AS CodInterno, 'CodSottoprodotto 4' AS CodSottoprodotto, '30/06/2025' AS dataAssociazione, 10000.00 AS VersatoNetto, CAST(NULL AS CHAR) AS VersatoNettoString, 10000.00 AS MinusPlusValenza, CAST(NULL AS CHAR) AS MinusPlusValenzaString, '50,00' AS copertura_need_progString FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S43BISProdottiAreeBisogno;
CREATE PROCEDURE C6MartPeriodico.PL_S43BISProdottiAreeBisogno(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S43BISProdottiAreeBisogno(Rete, CodiceFiscale);

-- S82: DSS82DatiSintetici
DROP PROCEDURE IF EXISTS C6Mart.PL_S82DatiSinteticiArea;
CREATE PROCEDURE C6Mart.PL_S82DatiSinteticiArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 'Liq' AS need_area, 50000.00 AS ControvaloreAttuale, 50.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring, 50.00 AS copertura_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 50.00 AS RischioRelativo, 'Default' AS nome_progetto, 1 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Inv' AS need_area, 30000.00 AS ControvaloreAttuale, 30.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring, 30.00 AS copertura_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 30.00 AS RischioRelativo, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 'Pre' AS need_area, 20000.00 AS ControvaloreAttuale, 20.00 AS var_needarea, CAST(NULL AS CHAR) AS var_needareastring, 20.00 AS copertura_needarea, CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 20.00 AS RischioRelativo, 'Default' AS nome_progetto, 3 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S82DatiSinteticiArea;
CREATE PROCEDURE C6MartPeriodico.PL_S82DatiSinteticiArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S82DatiSinteticiArea(Rete, CodiceFiscale);

-- S82BIS: DSS82DatiSinteticiBIS
DROP PROCEDURE IF EXISTS C6Mart.PL_S82BISDatiSinteticiArea;
CREATE PROCEDURE C6Mart.PL_S82BISDatiSinteticiArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT CAST(NULL AS CHAR) AS copertura_needareaString, 50.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_needareaString, 50.00 AS var_needarea, 50000.00 AS controvaloreAttuale, 50.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 50.00 AS RischioRelativo, 'Orizzonte_Pianificato 1' AS Orizzonte_Pianificato, 'durataResidua 1' AS durataResidua, 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT CAST(NULL AS CHAR) AS copertura_needareaString, 30.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_needareaString, 30.00 AS var_needarea, 30000.00 AS controvaloreAttuale, 30.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 30.00 AS RischioRelativo, 'Orizzonte_Pianificato 2' AS Orizzonte_Pianificato, 'durataResidua 2' AS durataResidua, 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT CAST(NULL AS CHAR) AS copertura_needareaString, 20.00 AS copertura_needarea, CAST(NULL AS CHAR) AS var_needareaString, 20.00 AS var_needarea, 20000.00 AS controvaloreAttuale, 20.00 AS PesoPercentuale, CAST(NULL AS CHAR) AS RischioRelativoString, 20.00 AS RischioRelativo, 'Orizzonte_Pianificato 3' AS Orizzonte_Pianificato, 'durataResidua 3' AS durataResidua, 'Pre' AS NEED_AREA, 'Default' AS nome_progetto, 3 AS ordinamento_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S82BISDatiSinteticiArea;
CREATE PROCEDURE C6MartPeriodico.PL_S82BISDatiSinteticiArea(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S82BISDatiSinteticiArea(Rete, CodiceFiscale);

-- S86: DSS86MacroAssetClass
DROP PROCEDURE IF EXISTS C6Mart.PL_S86MacroAssetClass;
CREATE PROCEDURE C6Mart.PL_S86MacroAssetClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    SELECT 15000.00 AS controvalore, 'Liquidità' AS assetclassname, 63.03 AS percentuale, 'LIQ' AS AssetClassId, 100000.00 AS ControvaloreTotale, 'progetto 1' AS progetto, 'Liq' AS needarea, 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ord_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 8800.00 AS controvalore, 'Obbligazionario' AS assetclassname, 36.97 AS percentuale, 'OBB' AS AssetClassId, 100000.00 AS ControvaloreTotale, 'progetto 2' AS progetto, 'Inv' AS needarea, 'Liq' AS NEED_AREA, 'Default' AS nome_progetto, 1 AS ord_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 8600.00 AS controvalore, 'Obbligazionario' AS assetclassname, 41.75 AS percentuale, 'OBB' AS AssetClassId, 100000.00 AS ControvaloreTotale, 'progetto 3' AS progetto, 'Pre' AS needarea, 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ord_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale
    UNION ALL
    SELECT 12000.00 AS controvalore, 'Azionario' AS assetclassname, 58.25 AS percentuale, 'AZI' AS AssetClassId, 100000.00 AS ControvaloreTotale, 'progetto 4' AS progetto, 'Liq' AS needarea, 'Inv' AS NEED_AREA, 'Progetto investimento' AS nome_progetto, 2 AS ord_progetto FROM C6Mart.CLIENTI_REPORT c WHERE c.Rete = Rete AND c.codiceFiscale = CodiceFiscale;

DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S86MacroAssetClass;
CREATE PROCEDURE C6MartPeriodico.PL_S86MacroAssetClass(IN Rete VARCHAR(5), IN CodiceFiscale VARCHAR(16))
    CALL C6Mart.PL_S86MacroAssetClass(Rete, CodiceFiscale);

-- Captions and notes of the movements table of S80ALT (no parameters: the same for every client).
DROP PROCEDURE IF EXISTS C6MartPeriodico.PL_S80Alternativa_DidascalieNote;
CREATE PROCEDURE C6MartPeriodico.PL_S80Alternativa_DidascalieNote()
    SELECT 1 AS NumeroAsterischi, 'Movimenti di versamento e prelievo del trimestre.' AS Descrizione
    UNION ALL SELECT 2, 'Operazioni in corso alla data del report.';

-- Monitored areas of the monitoring client (liquidity and one investment project) and the investment project's wealth
-- by need area for the periodic figures (UtilityBusinessLayer.bg); the liquidity area keeps the rest of the bank wealth.
DELETE FROM C6MartPeriodico.AREE_MONITORATE WHERE Rete = 'F' AND CodiceFiscale = 'BNCLRA80B41F205Y';
INSERT INTO C6MartPeriodico.AREE_MONITORATE VALUES
    ('F', 'BNCLRA80B41F205Y', 'Liq', 'Liquidità', NULL, 1, 1),
    ('F', 'BNCLRA80B41F205Y', 'Inv', 'Investimento', 'Progetto investimento', 1, 2);
DELETE FROM C6MartPeriodico.AREE_BISOGNO WHERE Rete = 'F' AND CodiceFiscale = 'BNCLRA80B41F205Y';
INSERT INTO C6MartPeriodico.AREE_BISOGNO VALUES
    ('F', 'BNCLRA80B41F205Y', 'Liq', NULL, 71400.00, 1.50, NULL, 1),
    ('F', 'BNCLRA80B41F205Y', 'Inv', 'Progetto investimento', 20600.00, 6.20, NULL, 2);

-- Display constraints: S76 prints only with SISTAMPA, the S6 pie only with TORTA.
DELETE FROM C6Mart.C6_VINCOLI WHERE (idModello = 1 AND SezioneFisica = 'S76') OR (idModello = 2 AND SezioneFisica = 'S6');
INSERT INTO C6Mart.C6_VINCOLI VALUES (1, 'S76', 'SISTAMPA'), (2, 'S6', 'TORTA');

-- Template rows: the glossary stays last.
DELETE FROM C6Mart.C6_TEMPLATE_REPORT WHERE Ordine > 100 AND codiceSezione <> 'GLOSSARIO';
UPDATE C6Mart.C6_TEMPLATE_REPORT SET Ordine = 1000 WHERE codiceSezione = 'GLOSSARIO';
INSERT INTO C6Mart.C6_TEMPLATE_REPORT
    (idReport, idModello, Ordine, idCapitolo, titoloCapitolo, testoCapitolo, nuovaPaginaCapitolo, idParagrafo, ordineParagrafo,
     titoloParagrafo, testoParagrafo, querySqlParagrafo, indicizzatoParagrafo, idSezione, codiceSezione, titoloSezione, testoSezione, querySqlSezione,
     indicizzatoSezione, nuovaPaginaDopo) VALUES
    (1, 1, 101, 10, 'Approfondimenti', '', 1, 1001, 1, 'Sezione S18', '', '', 1, 101, 'S18', '', '', '[C6Mart].[PL_S18PatrimonioFinanziarioRischio]', 0, 0),
    (1, 1, 102, 10, 'Approfondimenti', '', 1, 1002, 2, 'Sezione S47', '', '', 1, 102, 'S47', '', '', '[C6Mart].[PL_S47ContoCorrenteBF]', 0, 0),
    (1, 1, 103, 10, 'Approfondimenti', '', 1, 1003, 3, 'Sezione S151', '', '', 1, 103, 'S151', '', '', '[C6Mart].[PL_S151ProfiloDiRischio]', 0, 0),
    (1, 1, 104, 10, 'Approfondimenti', '', 1, 1004, 4, 'Sezione S23', '', '', 1, 104, 'S23', '', '', '[C6Mart].[PL_S23GradoCopertura]', 0, 0),
    (1, 1, 105, 10, 'Approfondimenti', '', 1, 1005, 5, 'Sezione S26', '', '', 1, 105, 'S26', '', '', '[C6Mart].[PL_S26PatrimonioImmobiliare]', 0, 0),
    (1, 1, 106, 10, 'Approfondimenti', '', 1, 1006, 6, 'Sezione S27', '', '', 1, 106, 'S27', '', '', '[C6Mart].[PL_S27AltroPatrimonio]', 0, 0),
    (1, 1, 107, 10, 'Approfondimenti', '', 1, 1007, 7, 'Sezione S32', '', '', 1, 107, 'S32', '', '', '[C6Mart].[PL_S32PatrimonioFinanziario]', 0, 0),
    (1, 1, 108, 10, 'Approfondimenti', '', 1, 1008, 8, 'Sezione S36', '', '', 1, 108, 'S36', '', '', '', 0, 0),
    (1, 1, 109, 10, 'Approfondimenti', '', 1, 1009, 9, 'Sezione S37', '', '', 1, 109, 'S37', '', '', '[C6Mart].[PL_S37PiramideModello]', 0, 0),
    (1, 1, 110, 10, 'Approfondimenti', '', 1, 1010, 10, 'Sezione S42', '', '', 1, 110, 'S42', '', '', '[C6Mart].[PL_S42RischioDiversificazione]', 0, 0),
    (1, 1, 111, 10, 'Approfondimenti', '', 1, 1011, 11, 'Sezione S43', '', '', 1, 111, 'S43', '', '', '[C6Mart].[PL_S43ProdottiAreeBisogno]', 0, 0),
    (1, 1, 112, 10, 'Approfondimenti', '', 1, 1012, 12, 'Sezione S49', '', '', 1, 112, 'S49', '', '', '[C6Mart].[PL_S49PolizzeAltriIstituti]', 0, 0),
    (1, 1, 113, 10, 'Approfondimenti', '', 1, 1013, 13, 'Sezione S50', '', '', 1, 113, 'S50', '', '', '[C6Mart].[PL_S50FondiAltriIstituti]', 0, 0),
    (1, 1, 114, 10, 'Approfondimenti', '', 1, 1014, 14, 'Sezione S51', '', '', 1, 114, 'S51', '', '', '[C6Mart].[PL_S51ContoCorrenteAI]', 0, 0),
    (1, 1, 115, 10, 'Approfondimenti', '', 1, 1015, 15, 'Sezione S56', '', '', 1, 115, 'S56', '', '', '[C6Mart].[PL_S56PatrimonioBFAreeBisogno]', 0, 0),
    (1, 1, 116, 10, 'Approfondimenti', '', 1, 1016, 16, 'Sezione S57', '', '', 1, 116, 'S57', '', '', '[C6Mart].[PL_S57ConfrontoPiramidi]', 0, 0),
    (1, 1, 117, 10, 'Approfondimenti', '', 1, 1017, 17, 'Sezione S57BIS', '', '', 1, 117, 'S57BIS', '', '', '[C6Mart].[PL_S57BISConfrontoPiramideAttualeModello]', 0, 0),
    (1, 1, 118, 10, 'Approfondimenti', '', 1, 1018, 18, 'Sezione S10', '', '', 1, 118, 'S10', '', '', '[C6Mart].[PL_S10PatrimonioFinanziario]', 0, 0),
    (1, 1, 119, 10, 'Approfondimenti', '', 1, 1019, 19, 'Sezione S75', '', '', 1, 119, 'S75', '', '', '[C6Mart].[PL_S75GradoCopertura]', 0, 0),
    (1, 1, 120, 10, 'Approfondimenti', '', 1, 1020, 20, 'Sezione S76', '', '', 1, 120, 'S76', '', '', '[C6Mart].[PL_S76PatrimonioNonRappresentabileAssettClass]', 0, 0),
    (1, 1, 121, 10, 'Approfondimenti', '', 1, 1021, 21, 'Sezione S76BIS', '', '', 1, 121, 'S76BIS', '', '', '[C6Mart].[PL_S76PatrimonioNonRappresentabileAssettClass]', 0, 0),
    (1, 1, 122, 10, 'Approfondimenti', '', 1, 1022, 22, 'Sezione S80', '', '', 1, 122, 'S80', '', '', '[C6Mart].[PL_S80EvoluzionePiramideBisogni]', 0, 0),
    (1, 1, 123, 10, 'Approfondimenti', '', 1, 1023, 23, 'Sezione S80ALT', '', '', 1, 123, 'S80ALT', '', '', '[C6Mart].[PL_S80Alternativa]', 0, 0),
    (1, 1, 124, 10, 'Approfondimenti', '', 1, 1024, 24, 'Sezione S80BIS', '', '', 1, 124, 'S80BIS', '', '', '[C6Mart].[PL_S80BISEvoluzioneRischio]', 0, 0),
    (1, 1, 125, 10, 'Approfondimenti', '', 1, 1025, 25, 'Sezione S88', '', '', 1, 125, 'S88', '', '', '[C6Mart].[PL_S88PatrimonioNonRappresentabileCalcoloRendimento]', 0, 0),
    (1, 1, 126, 10, 'Approfondimenti', '', 1, 1026, 26, 'Sezione S93', '', '', 1, 126, 'S93', '', '', '', 0, 0),
    (1, 1, 127, 10, 'Approfondimenti', '', 1, 1027, 27, 'Sezione S94', '', '', 1, 127, 'S94', '', '', '[C6Mart].[PL_S95ProfiloDiRischio]', 0, 0),
    (1, 1, 128, 10, 'Approfondimenti', '', 1, 1028, 28, 'Sezione S95', '', '', 1, 128, 'S95', '', '', '[C6Mart].[PL_S95ProfiloDiRischio]', 0, 0),
    (1, 1, 129, 10, 'Approfondimenti', '', 1, 1029, 29, 'Sezione S96', '', '', 1, 129, 'S96', '', '', '[C6Mart].[PL_S96RischioMercatoRischioCredito]', 0, 0),
    (1, 1, 130, 10, 'Approfondimenti', '', 1, 1030, 30, 'Sezione S96BIS', '', '', 1, 130, 'S96BIS', '', '', '[C6Mart].[PL_S96RischioMercatoRischioCredito]', 0, 0),
    (1, 1, 131, 10, 'Approfondimenti', '', 1, 1031, 31, 'Sezione S102', '', 'rischiocredito', 1, 131, 'S102', '', '', '[C6Mart].[PL_S102DistribuzioneRischioCredito]', 0, 0),
    (1, 1, 132, 10, 'Approfondimenti', '', 1, 1032, 32, 'Sezione S103', '', 'rischiocredito', 1, 132, 'S103', '', '', '[C6Mart].[PL_S103TabellaEmittenti]', 0, 0),
    (1, 1, 133, 10, 'Approfondimenti', '', 1, 1033, 33, 'Sezione S167', '', 'rischiocredito', 1, 133, 'S167', '', '', '[C6Mart].[PL_S167DistribuzioneRischioCredito]', 0, 0),
    (1, 1, 134, 10, 'Approfondimenti', '', 1, 1034, 34, 'Sezione S168', '', 'rischiocredito', 1, 134, 'S168', '', '', '[C6Mart].[PL_S168TabellaEmittenti]', 0, 0),
    (4, 2, 101, 10, 'Approfondimenti', '', 1, 1001, 1, 'Sezione S6', '', '', 1, 101, 'S6', '', '', '[C6Mart].[PL_S6PatrimonioFinanziario]', 0, 0),
    (4, 2, 102, 10, 'Approfondimenti', '', 1, 1002, 2, 'Sezione S2', '', '', 1, 102, 'S2', '', '', '[C6Mart].[PL_S2PatrimonioFinanziario]', 0, 0),
    (4, 2, 103, 10, 'Approfondimenti', '', 1, 1003, 3, 'Sezione S31', '', '', 1, 103, 'S31', '', '', '[C6Mart].[PL_S31PatrimonioFinanziario]', 0, 0),
    (4, 2, 104, 10, 'Approfondimenti', '', 1, 1004, 4, 'Sezione S47', '', '', 1, 104, 'S47', '', '', '[C6Mart].[PL_S47ContoCorrenteBF]', 0, 0),
    (4, 2, 105, 10, 'Approfondimenti', '', 1, 1005, 5, 'Sezione S153', '', '', 1, 105, 'S153', '', '', '[C6Mart].[PL_S153PatrimonioFinanziario]', 0, 0),
    (4, 2, 106, 10, 'Approfondimenti', '', 1, 1006, 6, 'Sezione S154', '', '', 1, 106, 'S154', '', '', '[C6Mart].[PL_S154PatrimonioFinanziario]', 0, 0),
    (4, 2, 107, 10, 'Approfondimenti', '', 1, 1007, 7, 'Sezione S128', '', '', 1, 107, 'S128', '', '', '[C6Mart].[PL_MP_S128ProfiloRischioAdeguatezza]', 0, 0),
    (4, 2, 108, 10, 'Approfondimenti', '', 1, 1008, 8, 'Sezione S129', '', '', 1, 108, 'S129', '', '', '[C6Mart].[PL_S129Patrimonio]', 0, 0),
    (4, 2, 109, 10, 'Approfondimenti', '', 1, 1009, 9, 'Sezione S130', '', '', 1, 109, 'S130', '', '', '[C6Mart].[PL_S130PrincipaliPosizioni]', 0, 0),
    (4, 2, 110, 10, 'Approfondimenti', '', 1, 1010, 10, 'Sezione S131', '', '', 1, 110, 'S131', '', '', '[C6Mart].[PL_S131ContributoAlRischio]', 0, 0),
    (4, 2, 111, 10, 'Approfondimenti', '', 1, 1011, 11, 'Sezione S132', '', '', 1, 111, 'S132', '', '', '[C6Mart].[PL_S132ProfiloRischioAdeguatezza]', 0, 0),
    (4, 2, 112, 10, 'Approfondimenti', '', 1, 1012, 12, 'Sezione S133', '', '', 1, 112, 'S133', '', '', '[C6Mart].[PL_S133AreeBisognoPrincProd]', 0, 0),
    (4, 2, 113, 10, 'Approfondimenti', '', 1, 1013, 13, 'Sezione S133BIS', '', '', 1, 113, 'S133BIS', '', '', '[C6Mart].[PL_S133BISPrincipaliProdotti]', 0, 0),
    (4, 2, 114, 10, 'Approfondimenti', '', 1, 1014, 14, 'Sezione S138', '', '', 1, 114, 'S138', '', '', '[C6Mart].[PL_S138Proventi]', 0, 0),
    (4, 2, 115, 10, 'Approfondimenti', '', 1, 1015, 15, 'Sezione S139', '', '', 1, 115, 'S139', '', '', '[C6Mart].[PL_S139Scadenze]', 0, 0),
    (4, 2, 116, 10, 'Approfondimenti', '', 1, 1016, 16, 'Sezione S140', '', '', 1, 116, 'S140', '', '', '[C6Mart].[PL_S140AnalisiRisparmioCharts]', 0, 0),
    (4, 2, 117, 10, 'Approfondimenti', '', 1, 1017, 17, 'Sezione S141', '', '', 1, 117, 'S141', '', '', '[C6Mart].[PL_S141AnalisiRisparmioTable]', 0, 0),
    (4, 2, 118, 10, 'Approfondimenti', '', 1, 1018, 18, 'Sezione S142', '', '', 1, 118, 'S142', '', '', '[C6Mart].[PL_S142DistibuzionePerRating]', 0, 0),
    (4, 2, 119, 10, 'Approfondimenti', '', 1, 1019, 19, 'Sezione S143', '', '', 1, 119, 'S143', '', '', '[C6Mart].[PL_S143DistibuzionePerEmittente]', 0, 0),
    (4, 2, 120, 10, 'Approfondimenti', '', 1, 1020, 20, 'Sezione S144', '', '', 1, 120, 'S144', '', '', '[C6Mart].[PL_S144DistibuzionePerScadenze]', 0, 0),
    (4, 2, 121, 10, 'Approfondimenti', '', 1, 1021, 21, 'Sezione S145', '', '', 1, 121, 'S145', '', '', '[C6Mart].[PL_S145DistibuzionePerTassoRendimento]', 0, 0),
    (4, 2, 122, 10, 'Approfondimenti', '', 1, 1022, 22, 'Sezione S146', '', '', 1, 122, 'S146', '', '', '[C6Mart].[PL_S146RischioDiversificazione]', 0, 0),
    (4, 2, 123, 10, 'Approfondimenti', '', 1, 1023, 23, 'Sezione S147', '', '', 1, 123, 'S147', '', '', '[C6Mart].[PL_S147SintesiValute]', 0, 0),
    (4, 2, 124, 10, 'Approfondimenti', '', 1, 1024, 24, 'Sezione S148', '', '', 1, 124, 'S148', '', '', '[C6Mart].[PL_S148DistribuzioneAssetClass]', 0, 0),
    (4, 2, 125, 10, 'Approfondimenti', '', 1, 1025, 25, 'Sezione S149', '', '', 1, 125, 'S149', '', '', '[C6Mart].[PL_S149DettaglioProdottiAffluent]', 0, 0),
    (4, 2, 126, 10, 'Approfondimenti', '', 1, 1026, 26, 'Sezione S151', '', '', 1, 126, 'S151', '', '', '[C6Mart].[PL_S151ProfiloDiRischio]', 0, 0),
    (4, 2, 127, 10, 'Approfondimenti', '', 1, 1027, 27, 'Sezione S155', '', '', 1, 127, 'S155', '', '', '[C6Mart].[PL_S155PatrimonioImmobiliare]', 0, 0),
    (4, 2, 128, 10, 'Approfondimenti', '', 1, 1028, 28, 'Sezione S156', '', '', 1, 128, 'S156', '', '', '[C6Mart].[PL_S156AltroPatrimonio]', 0, 0),
    (4, 2, 129, 10, 'Approfondimenti', '', 1, 1029, 29, 'Sezione S157', '', '', 1, 129, 'S157', '', '', '[C6Mart].[PL_S157ConfrontoPiramideAttualeModello]', 0, 0),
    (4, 2, 130, 10, 'Approfondimenti', '', 1, 1030, 30, 'Sezione S158', '', '', 1, 130, 'S158', '', '', '[C6Mart].[PL_S158PiramideModello]', 0, 0),
    (4, 2, 131, 10, 'Approfondimenti', '', 1, 1031, 31, 'Sezione S159', '', '', 1, 131, 'S159', '', '', '[C6Mart].[PL_S159PatrimonioFinanziario]', 0, 0),
    (4, 2, 132, 10, 'Approfondimenti', '', 1, 1032, 32, 'Sezione S160', '', '', 1, 132, 'S160', '', '', '[C6Mart].[PL_S160ProdottiAreeBisogno]', 0, 0),
    (4, 2, 133, 10, 'Approfondimenti', '', 1, 1033, 33, 'Sezione S162', '', '', 1, 133, 'S162', '', '', '[C6Mart].[PL_D2_S162DettaglioProdotti]', 0, 0),
    (4, 2, 134, 10, 'Approfondimenti', '', 1, 1034, 34, 'Sezione S163', '', '', 1, 134, 'S163', '', '', '[C6Mart].[PL_S163PatrimonioFinanziario]', 0, 0),
    (4, 2, 135, 10, 'Approfondimenti', '', 1, 1035, 35, 'Sezione S164', '', '', 1, 135, 'S164', '', '', '[C6Mart].[PL_S164PolizzeAltriIstituti]', 0, 0),
    (4, 2, 136, 10, 'Approfondimenti', '', 1, 1036, 36, 'Sezione S165', '', '', 1, 136, 'S165', '', '', '[C6Mart].[PL_S165FondiAltriIstituti]', 0, 0),
    (4, 2, 137, 10, 'Approfondimenti', '', 1, 1037, 37, 'Sezione S169', '', '', 1, 137, 'S169', '', '', '[C6Mart].[PL_S169RischioMercatoRischioCredito]', 0, 0),
    (4, 2, 138, 10, 'Approfondimenti', '', 1, 1038, 38, 'Sezione S170', '', '', 1, 138, 'S170', '', '', '[C6Mart].[PL_S170RischioDiversificazione]', 0, 0),
    (4, 2, 139, 10, 'Approfondimenti', '', 1, 1039, 39, 'Sezione S171', '', '', 1, 139, 'S171', '', '', '[C6Mart].[PL_S171PatrimonioNonRappresentabileAssettClass]', 0, 0),
    (4, 2, 140, 10, 'Approfondimenti', '', 1, 1040, 40, 'Sezione S172', '', '', 1, 140, 'S172', '', '', '[C6Mart].[PL_S172ProtezioneCapitaleAreeBisogno]', 0, 0),
    (4, 2, 141, 10, 'Approfondimenti', '', 1, 1041, 41, 'Sezione S177', '', '', 1, 141, 'S177', '', '', '[C6Mart].[PL_S177ProfiloDiRischioAdeguatezza]', 0, 0),
    (4, 2, 142, 10, 'Approfondimenti', '', 1, 1042, 42, 'Sezione S178', '', '', 1, 142, 'S178', '', '', '[C6Mart].[PL_S178IndicatoriEsitoAdeguatezza]', 0, 0),
    (4, 2, 143, 10, 'Approfondimenti', '', 1, 1043, 43, 'Sezione S179', '', '', 1, 143, 'S179', '', '', '[C6Mart].[PL_S179EmittentiConcentrazioneAlta]', 0, 0),
    (4, 2, 144, 10, 'Approfondimenti', '', 1, 1044, 44, 'Sezione S180', '', '', 1, 144, 'S180', '', '', '[C6Mart].[PL_S180ProdottiAltaComplessita]', 0, 0),
    (4, 2, 145, 10, 'Approfondimenti', '', 1, 1045, 45, 'Sezione S331', '', '', 1, 145, 'S331', '', '', '[C6Mart].[PL_S331AreeBisogno]', 0, 0),
    (4, 2, 146, 10, 'Approfondimenti', '', 1, 1046, 46, 'Sezione S332', '', '', 1, 146, 'S332', '', '', '[C6Mart].[PL_S332FviCS80]', 0, 0),
    (4, 2, 147, 10, 'Approfondimenti', '', 1, 1047, 47, 'Sezione S333', '', '', 1, 147, 'S333', '', '', '[C6Mart].[PL_S334CrescitaProt80]', 0, 0),
    (4, 2, 148, 10, 'Approfondimenti', '', 1, 1048, 48, 'Sezione S334', '', '', 1, 148, 'S334', '', '', '[C6Mart].[PL_S334CrescitaProt80]', 0, 0),
    (4, 2, 149, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 149, 'S43BIS', '', '', '[C6Mart].[PL_S43BISProdottiAreeBisogno]', 0, 0),
    (4, 2, 150, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 150, 'S82', '', '', '[C6Mart].[PL_S82DatiSinteticiArea]', 0, 0),
    (4, 2, 151, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 151, 'S82BIS', '', '', '[C6Mart].[PL_S82BISDatiSinteticiArea]', 0, 0),
    (4, 2, 152, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 152, 'S86', '', '', '[C6Mart].[PL_S86MacroAssetClass]', 0, 0),
    (4, 2, 153, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 153, 'S83', '', '', '[C6Mart].[PL_S83DatiRendimento]', 0, 0),
    (4, 2, 154, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 154, 'S84', '', '', '[C6Mart].[PL_S84ControvaloreRisorseApportate]', 0, 0),
    (4, 2, 155, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 155, 'S85', '', '', '[C6Mart].[PL_S85RendimentoPortafoglio]', 0, 0),
    (4, 2, 156, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 156, 'S134', '', '', '[C6Mart].[PL_MP_S134MonitoraggioLiquidita]', 0, 0),
    (4, 2, 157, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 157, 'S134BIS', '', '', '[C6Mart].[PL_MP_S134BISMonitoraggioLiqInv]', 0, 0),
    (4, 2, 158, 20, 'Aree monitorate', '', 1, 2001, 1, 'Aree monitorate', '', 'areemonitorate', 1, 158, 'S135', '', '', '[C6Mart].[PL_S135MonitoraggioInvestimento]', 0, 0);
-- The protected products chapter (one paragraph per product of the kind named by the subtitle) and the bonus chapter.
INSERT INTO C6Mart.C6_TEMPLATE_REPORT
    (idReport, idModello, Ordine, idCapitolo, titoloCapitolo, testoCapitolo, querySqlCapitolo, nuovaPaginaCapitolo, idParagrafo, ordineParagrafo,
     titoloParagrafo, sottoTitoloParagrafo, testoParagrafo, querySqlParagrafo, indicizzatoParagrafo, idSezione, codiceSezione, titoloSezione,
     testoSezione, querySqlSezione, indicizzatoSezione, nuovaPaginaDopo) VALUES
    (4, 2, 301, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3001, 1, '$/Prodotto/$', 'LineeProtette', '', 'prodottiprotetti', 1, 3001, 'S175', '', '', '[C6Mart].[PL_MP_S175LineaProtettaMultiramo]', 0, 0),
    (4, 2, 302, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3001, 1, '$/Prodotto/$', 'LineeProtette', '', 'prodottiprotetti', 1, 3002, 'S176', '', '', '[C6Mart].[PL_MP_S176EvoluzioneLineaProtettaMultiramo]', 0, 0),
    (4, 2, 303, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3001, 1, '$/Prodotto/$', 'LineeProtette', '', 'prodottiprotetti', 1, 3003, 'S173', '', '', '[C6Mart].[PL_MP_S173CapitaleProtetto]', 0, 0),
    (4, 2, 304, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3002, 1, '$/Prodotto/$', 'ProdottiBlue', '', 'prodottiprotetti', 1, 3004, 'S175', '', '', '[C6Mart].[PL_MP_S175BlueProtection]', 0, 0),
    (4, 2, 305, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3002, 1, '$/Prodotto/$', 'ProdottiBlue', '', 'prodottiprotetti', 1, 3005, 'S173', '', '', '[C6Mart].[PL_MP_S173CapitaleProtetto]', 0, 0),
    (4, 2, 306, 30, 'Prodotti protetti', '', 'prodottiprotetti', 1, 3003, 1, '$/Prodotto/$', 'CapitaleProtetto', '', 'prodottiprotetti', 1, 3006, 'S137', '', '', '[C6Mart].[PL_MP_S137BISCapitaleProtetto]', 0, 0),
    (4, 2, 307, 31, 'Prodotti protetti', '', 'bonus', 1, 3101, 1, '$/Prodotto/$', '', '', '', 1, 3101, 'S174', '', '', '[C6Mart].[PL_MP_S174Bonus]', 0, 0);
DELETE FROM C6MartPeriodico.PRODOTTI_PROTETTI WHERE Rete = 'F' AND CodiceFiscale = 'BNCLRA80B41F205Y';
INSERT INTO C6MartPeriodico.PRODOTTI_PROTETTI VALUES
    ('F', 'BNCLRA80B41F205Y', 'LineeProtette', 'TipoProdotto1', 'Linea Protetta Multiramo', 'F000456-31', NULL),
    ('F', 'BNCLRA80B41F205Y', 'ProdottiBlue', 'TipoProdotto2', 'Blue Protection', 'F000456-32', NULL),
    ('F', 'BNCLRA80B41F205Y', 'CapitaleProtetto', 'TipoProdotto4', 'Fondo Capitale Protetto 80', 'F000456-33', 150.00);

DELETE FROM C6MartPeriodico.C6_TEMPLATE_REPORT WHERE Ordine > 100 AND codiceSezione <> 'GLOSSARIO';
UPDATE C6MartPeriodico.C6_TEMPLATE_REPORT SET Ordine = 1000 WHERE codiceSezione = 'GLOSSARIO';
INSERT INTO C6MartPeriodico.C6_TEMPLATE_REPORT SELECT * FROM C6Mart.C6_TEMPLATE_REPORT t WHERE t.Ordine > 100 AND t.Ordine < 1000;
-- Sections that read the figures only periodic threads get (UtilityBusinessLayer.bg) are in the periodic models only.
DELETE FROM C6Mart.C6_TEMPLATE_REPORT WHERE Ordine > 100 AND codiceSezione IN ('S10', 'S80ALT', 'S43BIS', 'S82', 'S82BIS', 'S86', 'S83', 'S84', 'S85', 'S134', 'S134BIS', 'S135');
UPDATE C6MartPeriodico.C6_TEMPLATE_REPORT SET querySqlSezione = REPLACE(querySqlSezione, '[C6Mart].', '[C6MartPeriodico].') WHERE Ordine > 100;
