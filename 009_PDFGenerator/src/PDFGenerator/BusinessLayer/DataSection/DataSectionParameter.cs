/*
 * Holds the inputs for building a data section: client and network codes, planning and proposal
 * dates, area labels, flags, per-category asset values, a shared DataSetDatiComuni and an
 * IntermediariSection table. Nearly every property just reads and writes its backing field. The
 * exception is CodiceRete, whose setter also overwrites Banca, so code that sets both must assign
 * CodiceRete before Banca or the explicit bank name is lost. The class is marked Serializable, so
 * all its fields, including the DataTable and the DataSetDatiComuni, are part of its serialized
 * state.
 */
using System;
using PDFGenerator.BusinessLayer;
namespace PDFGenerator.BusinessLayer.DataSection
{
    [Serializable]
    public class DataSectionParameter : IDataSectionParameter
    {
        private string _codicePB;
        private string _codiceRete;
        private string _codiceCliente;
        private string _codiceAppplicazione;
        private int _versioneDataBaseJALDANEX;
        /// <summary>
        /// Exposed through the TipoIndirizzo property, not under a Codice-prefixed name, so search
        /// by the property when tracing its use.
        /// </summary>
        private string _codiceTipoIndirizzo;
        private string _tipoCliente;
        private DataSetDatiComuni _datiComuni;

        private string _banca;
        private string _Intermediario;
        private string _Area;
        private string _AreaEstesa;
        private string _DataPianificazione;
        private string _DataInizioProposta;
        private string _DataFineProposta;
        private string _Proposta;
        private decimal _varInv;
        private decimal _varRis;
        /// <summary>
        /// Unlike the other decimals, this one is not assigned in the constructor, so it holds the
        /// decimal default until a caller sets it.
        /// </summary>
        private decimal _totalePartiteViaggiantiInv;
        private string _Progetto;

        /// <summary>
        /// _checkVarAltri and _profiloIsAct start true in the constructor, while _modalitàAnonima,
        /// _statopianificazioneattivo and _singleArea start false.
        /// </summary>
        private bool _checkVarAltri;
        private bool _modalitàAnonima;
        private bool _profiloIsAct;
        private bool _statopianificazioneattivo;

        private decimal _patrimoniocomplessivototalectv;
        private decimal _patrimoniofinanziarioctv;
        private decimal _patrimoniobancaeltaractv;
        private decimal _patrimonioterzictv;
        private decimal _patrimonioimmobiliarectv;
        private decimal _patrimonioaltroctv;

        private decimal _patrimonioprospetticoctv;
        /// <summary>
        /// The field initializer runs before the constructor body, so SingleArea is false in every
        /// new instance unless a caller sets it.
        /// </summary>
        private bool _singleArea = false;
        /// <summary>
        /// A public field rather than a property, so callers can replace the whole table as well as
        /// edit its rows. The constructor gives it an empty table with no columns.
        /// </summary>
        public System.Data.DataTable IntermediariSection;

        /// <summary>
        /// Most strings start empty rather than null, so callers can concatenate or compare them
        /// without null checks. Exceptions are the three date strings and Proposta, which stay null
        /// until assigned. VersioneDataBaseJALDANEX starts at 0 and StatoPianificazioneAttivo starts
        /// false.
        /// </summary>
        public DataSectionParameter()
        {
            _codicePB = "";
            _codiceCliente = "";
            _codiceRete = "";
            _codiceAppplicazione = "";
            _codiceTipoIndirizzo = "";

            _checkVarAltri = true;

            _modalitàAnonima = false;
           
            IntermediariSection = new System.Data.DataTable();

            // The DatiComuni setter accepts any value without a check, including null, so only a
            // freshly built instance is sure to have one.
            _datiComuni = new DataSetDatiComuni();
            _Intermediario = "";
            _Area = "";
            _AreaEstesa = "";
            _Progetto = "";

            // 0.0M carries one decimal place of scale, so until reassigned these values print as
            // "0.0" with ToString(), while _totalePartiteViaggiantiInv, left at the decimal
            // default, prints as "0".
            _varInv = 0.0M;
            _varRis = 0.0M;
            _profiloIsAct = true;
            _tipoCliente = "";

            _patrimoniocomplessivototalectv = 0.0M;
            _patrimonioprospetticoctv = 0.0M;
            _patrimoniofinanziarioctv = 0.0M;
            _patrimoniobancaeltaractv = 0.0M;
            _patrimonioterzictv = 0.0M;
            _patrimonioimmobiliarectv = 0.0M;
            _patrimonioaltroctv = 0.0M;

            // Any assignment to CodiceRete replaces this value, so Banca stays empty only while
            // CodiceRete has never been set.
            _banca = String.Empty;

        }

        public String tipoCliente
        {
            get
            {
                return _tipoCliente;
            }
            set
            {
                _tipoCliente = value;
            }
        }

        public string CodicePB
        {
            get
            {
                return _codicePB;
            }
            set
            {
                _codicePB = value;
            }
        }

        public string CodiceRete
        {
            get
            {
                return _codiceRete;
            }
            set
            {
                _codiceRete = value;

                // The string comparison is ordinal and case-sensitive. Only exactly "F" selects
                // "Eltara", while "f", " F", "", null or any other code gives "Galvonex Invest".
                // For example, CodiceRete = "F" sets Banca to "Eltara", and CodiceRete = "B" sets
                // it to "Galvonex Invest".
                if(_codiceRete == "F")
                {
                    _banca = "Eltara";
                } else
                {
                    _banca = "Galvonex Invest";
                }


            }
        }

        public string CodiceCliente
        {
            get
            {
                return _codiceCliente;
            }
            set
            {
                _codiceCliente = value;
            }
        }

        public bool chkVarAltri
        {
            get { return _checkVarAltri; }
            set { _checkVarAltri = value; }
        }

        public bool profiloIsAct
        {
            get { return _profiloIsAct; }
            set { _profiloIsAct = value;  }
        }

        /// <summary>
        /// The three date properties are plain strings with no parsing or validation, so their
        /// format is whatever the caller supplies, and they read as null until assigned.
        /// </summary>
        public string DataPianificazione
        {
            get { return _DataPianificazione; }
            set { _DataPianificazione = value; }
        }

        public string DataInizioProposta
        {
            get { return _DataInizioProposta; }
            set { _DataInizioProposta = value; }
        }

        public string DataFineProposta
        {
            get { return _DataFineProposta; }
            set { _DataFineProposta = value; }
        }

        public string CodiceApplicazione
        {
            get
            {
                return _codiceAppplicazione;
            }
            set
            {
                _codiceAppplicazione = value;
            }
        }

        public string Intermediario
        {
            get { return _Intermediario; }
            set { _Intermediario = value; }
        }

        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }

        public string AreaEstesa
        {
            get { return _AreaEstesa; }
            set { _AreaEstesa = value; }
        }

        public string Progetto
        {
            get { return _Progetto; }
            set { _Progetto = value; }
        }

        public string Proposta
        {
            get { return _Proposta; }
            set { _Proposta = value; }
        }

        public string TipoIndirizzo
        {
            get { return _codiceTipoIndirizzo; }
            set { _codiceTipoIndirizzo = value; }
        }

        public int VersioneDataBaseJALDANEX
        {
            get
            {
                return _versioneDataBaseJALDANEX;
            }
            set
            {
                _versioneDataBaseJALDANEX = value;
            }
        }

        /// <summary>
        /// Returns the stored instance itself, so changes made through the getter are seen by every
        /// holder of this parameter object.
        /// </summary>
        public DataSetDatiComuni DatiComuni
        {
            get
            {
                return _datiComuni;
            }
            set
            {
                _datiComuni = value;
            }
        }

        public bool modalitàAnonima
        {
            get
            {
                return _modalitàAnonima;
            }
            set
            {
                _modalitàAnonima = value;
            }
        }

        public bool StatoPianificazioneAttivo
        {
            get
            {
                return _statopianificazioneattivo;
            }
            set
            {
                _statopianificazioneattivo = value;
            }
        }

        /// <summary>
        /// Stored as given, not computed from the other Patrimonio values, so nothing here keeps it
        /// equal to their sum.
        /// </summary>
        public decimal PatrimonioComplessivoTotaleCTV 
        {
            get
            {
                return _patrimoniocomplessivototalectv;
            }
            set
            {
                _patrimoniocomplessivototalectv = value;
            }
        }
        public decimal PatrimonioFinanziarioCTV
        {
            get
            {
                return _patrimoniofinanziarioctv;
            }
            set
            {
                _patrimoniofinanziarioctv = value;
            }
        }
        public decimal PatrimonioBancaEltaraCTV
        {
            get
            {
                return _patrimoniobancaeltaractv;
            }
            set
            {
                _patrimoniobancaeltaractv = value;
            }
        }
        public decimal PatrimonioTerziCTV
        {
            get
            {
                return _patrimonioterzictv;
            }
            set
            {
                _patrimonioterzictv = value;
            }
        }

        public decimal PatrimonioProspetticoCTV
        {
            get
            {
                return _patrimonioprospetticoctv;
            }
            set
            {
                _patrimonioprospetticoctv = value;
            }
        }

        public decimal PatrimonioImmobiliareCTV
        {
            get
            {
                return _patrimonioimmobiliarectv;
            }
            set
            {
                _patrimonioimmobiliarectv = value;
            }
        }
        public decimal PatrimonioAltroCTV
        {
            get
            {
                return _patrimonioaltroctv;
            }
            set
            {
                _patrimonioaltroctv = value;
            }
        }


        public decimal varInv
        {
            get
            {
                return _varInv;
            }
            set
            {
                _varInv = value;
            }
        }

        public decimal varRis
        {
            get
            {
                return _varRis;
            }
            set
            {
                _varRis = value;
            }
        }
        /// <summary>
        /// Until set, this reads as a scale-0 zero, unlike the constructor-initialized decimals.
        /// </summary>
        public decimal totalePartiteViaggiantiInv
        {
            get
            {
                return _totalePartiteViaggiantiInv;
            }
            set
            {
                _totalePartiteViaggiantiInv = value;
            }
        }

        /// <summary>
        /// A value written here lasts only until CodiceRete is next assigned, because that setter
        /// picks the bank name again from the network code.
        /// </summary>
        public string Banca
        {
            get
            {
                return _banca;
            }
            set
            {
                _banca = value;
            }
        }

        /// <summary>
        /// Read and written directly, with no link to Area or AreaEstesa.
        /// </summary>
        public bool SingleArea
        {
            get { return _singleArea; }
            set { _singleArea = value; }
        }


    }
}
