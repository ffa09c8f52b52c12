using System;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Classe che specifica tutte le caratteristiche di una colonna
    /// </summary>
    public class Colonna
    {

        private string _nome;
        private string _titolo;
        private int _larghezza;
        private TipoAllineamento _allineamento;        
        private bool _grassetto;
        private int _dimensione;
        private bool _sfondo;
        private  bool _colonnaseparatrice;
        /// <summary>
        /// This initializer applies to every constructor, so a column stays TESTO unless the
        /// eight-argument constructor or the TipoColonna setter changes it.
        /// </summary>
        private TipoColonna _tipocolonna = TipoColonna.TESTO;
        
        
        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="nome">nome della colonna nel datasource</param>
        /// <param name="titolo">titolo della colonna nella tabella</param>
        /// <param name="larghezza">larghezza della colonna nella tabella (in pixel)</param>
        /// <param name="allineamento">allineamento a cui e' impostata la colonna nella tabella</param>
        /// <param name="grassetto">testo in grassetto nella tabella</param>
        /// <param name="dimensione">dimensione del testo nella colonna della tabella</param>
        /// <param name="sfondo">true: impostare un colore di sfondo sulla testata della tabella alla colonna impostata, false: non impostare nessuno sfondo alla testata</param>                
        public Colonna(string nome,string titolo,int larghezza,TipoAllineamento allineamento,bool grassetto, float dimensione, bool sfondo = false)
        {
            // A data column: Nome is the column name in the datasource and Titolo is the header
            // text.
            _colonnaseparatrice = false;
            _nome = nome;
            _titolo = titolo;
            _larghezza = larghezza;
            _allineamento = allineamento;            
            _grassetto = grassetto;
            _dimensione = (int)dimensione;
            _sfondo = sfondo;
        }

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="nome">nome della colonna nel datasource</param>
        /// <param name="titolo">titolo della colonna nella tabella</param>
        /// <param name="larghezza">larghezza della colonna nella tabella (in pixel)</param>
        /// <param name="allineamento">allineamento a cui e' impostata la colonna nella tabella</param>
        /// <param name="grassetto">testo in grassetto nella tabella</param>
        /// <param name="dimensione">dimensione del testo nella colonna della tabella</param>
        /// <param name="sfondo">true: impostare un colore di sfondo sulla testata della tabella alla colonna impostata, false: non impostare nessuno sfondo alla testata</param>
        /// <param name="tipocolonna">permette di definire la tipologia della colonna: TKM, DATAULTIMOTKM, TESTO</param>
        public Colonna(string nome, string titolo, int larghezza, TipoAllineamento allineamento, bool grassetto, int dimensione, bool sfondo,TipoColonna tipocolonna)
        {
            _colonnaseparatrice = false;
            _nome = nome;
            _titolo = titolo;
            _larghezza = larghezza;
            _allineamento = allineamento;
            _grassetto = grassetto;
            _dimensione = dimensione;
            _sfondo = sfondo;
            // Only this constructor sets the type. The other two rely on the field initializer.
            _tipocolonna = tipocolonna;
        }

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="larghezza">larghezza della colonna nella tabella (in pixel)</param>
        /// <param name="sfondo">true: impostare un colore di sfondo sulla testata della tabella alla colonna impostata, false: non impostare nessuno sfondo alla testata</param>
        public Colonna(int larghezza, bool sfondo)
        {
            // A separator column sets only width and header background. Alignment, bold and size
            // keep their default values (the enum's zero value, false, 0), and the type stays
            // TESTO.
            _colonnaseparatrice = true;
            _larghezza = larghezza;
            _sfondo = sfondo;
            // Empty strings rather than null, so Nome and Titolo are never null after this
            // constructor.
            _nome = String.Empty;
            _titolo = String.Empty;
        }

        /// <summary>
        /// larghezza della colonna nella tabella
        /// </summary>
        public int Larghezza
        {
            // The width in pixels is stored as given, with no range check, so zero or negative
            // values are kept.
            get { return _larghezza; }
            set { _larghezza = value; }
        }

        /// <summary>
        /// allineamento della colonna nella tabella
        /// </summary>
        public TipoAllineamento Allineamento
        {
            get { return _allineamento; }
            set { _allineamento = value; }
        }


        /// <summary>
        /// testo in grassetto nella colonna della tabella
        /// </summary>
        public bool Grassetto
        {
            get { return _grassetto; }
            set { _grassetto = value; }
        }

        /// <summary>
        /// dimensione del testo nella colonna della tabella
        /// </summary>
        public int Dimensione
        {
            get { return _dimensione; }
            set { _dimensione = value; }
        }

        /// <summary>
        /// true: impostare un colore di sfondo sulla testata della tabella alla colonna impostata, false: non impostare nessuno sfondo alla testata
        /// </summary>
        public bool Sfondo
        {
            get { return _sfondo; }
            set { _sfondo = value; }
        }

        /// <summary>
        /// nome della colonna nel datasource
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        /// <summary>
        /// titolo della colonna nella tabella
        /// </summary>
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        /// <summary>
        /// true: la colonna e' separatrice
        /// </summary>
        public bool ColonnaSeparatrice
        {
            // The setter does not touch Nome or Titolo. A data column switched to separator keeps
            // its name and title.
            get { return _colonnaseparatrice; }
            set { _colonnaseparatrice = value; }
        }

        /// <summary>
        /// tipologia della colonna; questo permette di formattare i dati in maniera diversa nella tabella
        /// </summary>
        public TipoColonna TipoColonna
        {
            get { return _tipocolonna; }
            set { _tipocolonna = value; }
        }
    }
}
