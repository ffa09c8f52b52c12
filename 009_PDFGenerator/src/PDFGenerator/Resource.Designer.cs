namespace PDFGenerator {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca delle stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PDFGenerator.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DSS86MacroAssetClass_PatrimonioNonRappresentabile {
            get {
                return ResourceManager.GetString("DSS86MacroAssetClass_PatrimonioNonRappresentabile", resourceCulture);
            }
        }
        
        internal static string DSS86MacroAssetClass_Totale {
            get {
                return ResourceManager.GetString("DSS86MacroAssetClass_Totale", resourceCulture);
            }
        }
        
        internal static string GESTVERSATONETTO_NOMECAMPO {
            get {
                return ResourceManager.GetString("GESTVERSATONETTO_NOMECAMPO", resourceCulture);
            }
        }
        
        internal static string GESTVERSATONETTO_VALORECAMPO1 {
            get {
                return ResourceManager.GetString("GESTVERSATONETTO_VALORECAMPO1", resourceCulture);
            }
        }
        
        internal static string GESTVERSATONETTO_VALORECAMPO2 {
            get {
                return ResourceManager.GetString("GESTVERSATONETTO_VALORECAMPO2", resourceCulture);
            }
        }
        
        internal static string NON_DISPONIBILE {
            get {
                return ResourceManager.GetString("NON_DISPONIBILE", resourceCulture);
            }
        }
        
        internal static string Nota_Partite_Viaggianti {
            get {
                return ResourceManager.GetString("Nota_Partite_Viaggianti", resourceCulture);
            }
        }
        
        internal static string Nota_S96 {
            get {
                return ResourceManager.GetString("Nota_S96", resourceCulture);
            }
        }
        
        internal static string Nota_S96_Scaduto {
            get {
                return ResourceManager.GetString("Nota_S96_Scaduto", resourceCulture);
            }
        }
        
        internal static string Nota_TabellaEmittenti {
            get {
                return ResourceManager.GetString("Nota_TabellaEmittenti", resourceCulture);
            }
        }
        
        internal static string Nota_VarProxato {
            get {
                return ResourceManager.GetString("Nota_VarProxato", resourceCulture);
            }
        }

        internal static string PartiteViaggianti {
            get {
                return ResourceManager.GetString("PartiteViaggianti", resourceCulture);
            }
        }
        
        internal static string PatrimonioNonRappresentabile_label {
            get {
                return ResourceManager.GetString("PatrimonioNonRappresentabile_label", resourceCulture);
            }
        }
        
        internal static string PatrimonioNonRappresentabile_label_NoNota {
            get {
                return ResourceManager.GetString("PatrimonioNonRappresentabile_label_NoNota", resourceCulture);
            }
        }

        internal static string Profilo1 {
            get {
                return ResourceManager.GetString("Profilo1", resourceCulture);
            }
        }
        
        internal static string Profilo2 {
            get {
                return ResourceManager.GetString("Profilo2", resourceCulture);
            }
        }
        
        internal static string Profilo3 {
            get {
                return ResourceManager.GetString("Profilo3", resourceCulture);
            }
        }
        
        internal static string Profilo4 {
            get {
                return ResourceManager.GetString("Profilo4", resourceCulture);
            }
        }
        
        internal static string Profilo5 {
            get {
                return ResourceManager.GetString("Profilo5", resourceCulture);
            }
        }

        internal static string RendimentoBaseAnnua {
            get {
                return ResourceManager.GetString("RendimentoBaseAnnua", resourceCulture);
            }
        }
        
        internal static string RiskCreditClass1 {
            get {
                return ResourceManager.GetString("RiskCreditClass1", resourceCulture);
            }
        }
        
        internal static string RiskCreditClass2 {
            get {
                return ResourceManager.GetString("RiskCreditClass2", resourceCulture);
            }
        }
        
        internal static string RiskCreditClass3 {
            get {
                return ResourceManager.GetString("RiskCreditClass3", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit1 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit1", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit10 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit10", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit2 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit2", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit3 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit3", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit4 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit4", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit5 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit5", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit6 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit6", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit7 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit7", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit8 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit8", resourceCulture);
            }
        }
        
        internal static string RiskCreditClassEmit9 {
            get {
                return ResourceManager.GetString("RiskCreditClassEmit9", resourceCulture);
            }
        }
        
        internal static string RiskCreditOltreClasse3 {
            get {
                return ResourceManager.GetString("RiskCreditOltreClasse3", resourceCulture);
            }
        }

        internal static string S1_DiagnosesFootNote {
            get {
                return ResourceManager.GetString("S1_DiagnosesFootNote", resourceCulture);
            }
        }
        
        internal static string S102_NotaCCNegativo {
            get {
                return ResourceManager.GetString("S102_NotaCCNegativo", resourceCulture);
            }
        }
        
        internal static string S102_NotaCCNegativo_OperazioniInCorso {
            get {
                return ResourceManager.GetString("S102_NotaCCNegativo_OperazioniInCorso", resourceCulture);
            }
        }
        
        internal static string S102_NotaFranchigia {
            get {
                return ResourceManager.GetString("S102_NotaFranchigia", resourceCulture);
            }
        }
        
        internal static string S102_NotaOperazioniInCorso {
            get {
                return ResourceManager.GetString("S102_NotaOperazioniInCorso", resourceCulture);
            }
        }
        
        internal static string S102_TestoPatrimonioNonCoperto {
            get {
                return ResourceManager.GetString("S102_TestoPatrimonioNonCoperto", resourceCulture);
            }
        }

        internal static string S36_Testo {
            get {
                return ResourceManager.GetString("S36_Testo", resourceCulture);
            }
        }
        
        internal static string S36_Testo_SPI {
            get {
                return ResourceManager.GetString("S36_Testo_SPI", resourceCulture);
            }
        }

        internal static string S56_S57_Nota {
            get {
                return ResourceManager.GetString("S56_S57_Nota", resourceCulture);
            }
        }
        
        internal static string S56_S57_NotaVar {
            get {
                return ResourceManager.GetString("S56_S57_NotaVar", resourceCulture);
            }
        }
        
        internal static string S56_Testo_Report {
            get {
                return ResourceManager.GetString("S56_Testo_Report", resourceCulture);
            }
        }
        
        internal static string S56_Testo_Scheda {
            get {
                return ResourceManager.GetString("S56_Testo_Scheda", resourceCulture);
            }
        }
        
        internal static string S57_Testo {
            get {
                return ResourceManager.GetString("S57_Testo", resourceCulture);
            }
        }

        internal static string S64_Testo_AreaInv {
            get {
                return ResourceManager.GetString("S64_Testo_AreaInv", resourceCulture);
            }
        }
        
        internal static string S64_Testo_AreaInv_Medio {
            get {
                return ResourceManager.GetString("S64_Testo_AreaInv_Medio", resourceCulture);
            }
        }
        
        internal static string S64_Testo_AreaRis {
            get {
                return ResourceManager.GetString("S64_Testo_AreaRis", resourceCulture);
            }
        }
        
        internal static string S64_Testo_AreaRis_Medio {
            get {
                return ResourceManager.GetString("S64_Testo_AreaRis_Medio", resourceCulture);
            }
        }

        internal static string S75_S75BIS_Nota {
            get {
                return ResourceManager.GetString("S75_S75BIS_Nota", resourceCulture);
            }
        }
        
        internal static string S75_VarProxato_Nota {
            get {
                return ResourceManager.GetString("S75_VarProxato_Nota", resourceCulture);
            }
        }

        internal static string S79_Header {
            get {
                return ResourceManager.GetString("S79_Header", resourceCulture);
            }
        }

        internal static string S82_Campo_ControvaloreAttuale {
            get {
                return ResourceManager.GetString("S82_Campo_ControvaloreAttuale", resourceCulture);
            }
        }
        
        internal static string S82_Campo_ControValorePiramideModello {
            get {
                return ResourceManager.GetString("S82_Campo_ControValorePiramideModello", resourceCulture);
            }
        }
        
        internal static string S82_Campo_Data_Pianificazione {
            get {
                return ResourceManager.GetString("S82_Campo_Data_Pianificazione", resourceCulture);
            }
        }
        
        internal static string S82_Campo_Differenza {
            get {
                return ResourceManager.GetString("S82_Campo_Differenza", resourceCulture);
            }
        }
        
        internal static string S82_Campo_GradoCopertura {
            get {
                return ResourceManager.GetString("S82_Campo_GradoCopertura", resourceCulture);
            }
        }
        
        internal static string S82_Campo_Var {
            get {
                return ResourceManager.GetString("S82_Campo_Var", resourceCulture);
            }
        }
        
        internal static string S82BIS_Campo_DataPianificazione {
            get {
                return ResourceManager.GetString("S82BIS_Campo_DataPianificazione", resourceCulture);
            }
        }
        
        internal static string S82BIS_Campo_Nota1 {
            get {
                return ResourceManager.GetString("S82BIS_Campo_Nota1", resourceCulture);
            }
        }
        
        internal static string S82BIS_Campo_Nota2 {
            get {
                return ResourceManager.GetString("S82BIS_Campo_Nota2", resourceCulture);
            }
        }
        
        internal static string S82BIS_Campo_Var_Attuale {
            get {
                return ResourceManager.GetString("S82BIS_Campo_Var_Attuale", resourceCulture);
            }
        }
        
        internal static string S82BIS_Campo_Var_Pianificato {
            get {
                return ResourceManager.GetString("S82BIS_Campo_Var_Pianificato", resourceCulture);
            }
        }

        internal static string S94_Nota_NO {
            get {
                return ResourceManager.GetString("S94_Nota_NO", resourceCulture);
            }
        }
        
        internal static string S94_Nota_OK {
            get {
                return ResourceManager.GetString("S94_Nota_OK", resourceCulture);
            }
        }

        internal static string S95_Monitoring_Note {
            get {
                return ResourceManager.GetString("S95_Monitoring_Note", resourceCulture);
            }
        }
        
        internal static string S95_Monitoring_Note_ExperinceLevel_High {
            get {
                return ResourceManager.GetString("S95_Monitoring_Note_ExperinceLevel_High", resourceCulture);
            }
        }
        
        internal static string S95_Monitoring_Note_ExperinceLevel_Low {
            get {
                return ResourceManager.GetString("S95_Monitoring_Note_ExperinceLevel_Low", resourceCulture);
            }
        }
        
        internal static string S95_Monitoring_Note_ExperinceLevel_Medium {
            get {
                return ResourceManager.GetString("S95_Monitoring_Note_ExperinceLevel_Medium", resourceCulture);
            }
        }
        
        internal static string S95_NotaOperazioniInCorsoNotZero_CCNegativo {
            get {
                return ResourceManager.GetString("S95_NotaOperazioniInCorsoNotZero_CCNegativo", resourceCulture);
            }
        }
        
        internal static string S95_NotaOperazioniInCorsoZero_CCNegativo {
            get {
                return ResourceManager.GetString("S95_NotaOperazioniInCorsoZero_CCNegativo", resourceCulture);
            }
        }
        
        internal static string S95_NotaOperazioniInCorsZero {
            get {
                return ResourceManager.GetString("S95_NotaOperazioniInCorsZero", resourceCulture);
            }
        }

        internal static string Totale {
            get {
                return ResourceManager.GetString("Totale", resourceCulture);
            }
        }

        internal static string Vincollo_Liquidita {
            get {
                return ResourceManager.GetString("Vincollo_Liquidita", resourceCulture);
            }
        }
        
        internal static string Vincolo_CalcoloRendimento {
            get {
                return ResourceManager.GetString("Vincolo_CalcoloRendimento", resourceCulture);
            }
        }
        
        internal static string Vincolo_ConfrontoPiramideAttuale {
            get {
                return ResourceManager.GetString("Vincolo_ConfrontoPiramideAttuale", resourceCulture);
            }
        }
        
        internal static string Vincolo_ConfrontoPiramideAttualeModello {
            get {
                return ResourceManager.GetString("Vincolo_ConfrontoPiramideAttualeModello", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_0 {
            get {
                return ResourceManager.GetString("Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_0", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_1 {
            get {
                return ResourceManager.GetString("Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_1", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_2 {
            get {
                return ResourceManager.GetString("Vincolo_CustomerCheckImmobiliareEdAltroPatrimonio_2", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHaPatrimonioTerzi {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHaPatrimonioTerzi", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHaPatrimonioTerziEdHaUnSoloIntermediario {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHaPatrimonioTerziEdHaUnSoloIntermediario", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoDatiProfessionali {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoDatiProfessionali", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoFabbisognoPrevidenziale {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoFabbisognoPrevidenziale", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoPatNonRapAsset {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoPatNonRapAsset", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoPatNonRapPoliticaInv {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoPatNonRapPoliticaInv", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoPianificazione {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoPianificazione", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoPiramideModello {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoPiramideModello", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoProposta {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoProposta", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoRischio {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoRischio", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasNoWalletAtAll {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasNoWalletAtAll", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHaSoloCCPressoBF {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHaSoloCCPressoBF", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasOnlyBFWallet {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasOnlyBFWallet", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasOnlyWalletByOtherInstitutes {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasOnlyWalletByOtherInstitutes", resourceCulture);
            }
        }
        
        internal static string Vincolo_CustomerHasPatrimionioImmobiliareOAltroPatrimonio {
            get {
                return ResourceManager.GetString("Vincolo_CustomerHasPatrimionioImmobiliareOAltroPatrimonio", resourceCulture);
            }
        }
        
        internal static string Vincolo_DistribuzioneAssetClass {
            get {
                return ResourceManager.GetString("Vincolo_DistribuzioneAssetClass", resourceCulture);
            }
        }
        
        internal static string Vincolo_DistribuzionePoliticaInvestimento {
            get {
                return ResourceManager.GetString("Vincolo_DistribuzionePoliticaInvestimento", resourceCulture);
            }
        }
        
        internal static string Vincolo_ExtraRendimento {
            get {
                return ResourceManager.GetString("Vincolo_ExtraRendimento", resourceCulture);
            }
        }
        
        internal static string Vincolo_Flag_Privacy_Anomima {
            get {
                return ResourceManager.GetString("Vincolo_Flag_Privacy_Anomima", resourceCulture);
            }
        }
        
        internal static string Vincolo_Flag_Privacy_Nominativa {
            get {
                return ResourceManager.GetString("Vincolo_Flag_Privacy_Nominativa", resourceCulture);
            }
        }
        
        internal static string Vincolo_Investimento {
            get {
                return ResourceManager.GetString("Vincolo_Investimento", resourceCulture);
            }
        }
        
        internal static string Vincolo_MonitoraggioAttivo {
            get {
                return ResourceManager.GetString("Vincolo_MonitoraggioAttivo", resourceCulture);
            }
        }
        
        internal static string Vincolo_NoDatiProfessionali_NoFabbisognoPrevidenziale {
            get {
                return ResourceManager.GetString("Vincolo_NoDatiProfessionali_NoFabbisognoPrevidenziale", resourceCulture);
            }
        }
        
        internal static string Vincolo_PatrimonioBancaEltara {
            get {
                return ResourceManager.GetString("Vincolo_PatrimonioBancaEltara", resourceCulture);
            }
        }
        
        internal static string Vincolo_PatrimonioNonRappresentabile {
            get {
                return ResourceManager.GetString("Vincolo_PatrimonioNonRappresentabile", resourceCulture);
            }
        }
        
        internal static string Vincolo_PortfolioModello {
            get {
                return ResourceManager.GetString("Vincolo_PortfolioModello", resourceCulture);
            }
        }
        
        internal static string Vincolo_Previdenza {
            get {
                return ResourceManager.GetString("Vincolo_Previdenza", resourceCulture);
            }
        }
        
        internal static string Vincolo_Profilo_Rischio {
            get {
                return ResourceManager.GetString("Vincolo_Profilo_Rischio", resourceCulture);
            }
        }
        
        internal static string Vincolo_RendimentoArea {
            get {
                return ResourceManager.GetString("Vincolo_RendimentoArea", resourceCulture);
            }
        }
        
        internal static string Vincolo_Riserva {
            get {
                return ResourceManager.GetString("Vincolo_Riserva", resourceCulture);
            }
        }
        
        internal static string Vincolo_VarProxati {
            get {
                return ResourceManager.GetString("Vincolo_VarProxati", resourceCulture);
            }
        }
    }
}
