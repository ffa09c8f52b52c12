/*
 * Describes one report footnote: its type, the table it belongs to, its text, its placement, its
 * asterisk number and whether it has been printed. ListaNote fills in the number, the prefixed
 * text and the placement when a note is added. ToString turns the number into the marker shown in
 * the text.
 */
using System;

namespace PDFGenerator
{
    public class Nota
    {
        #region Enum

        public enum StatoNota
        {
            DaStampare = 0,
            Stampata = 1
        }

        public enum TipologiaNota
        {
            NonImpostato = 0,
            GradoCopertura = 1,
            VarProxato = 2,
            RendimentoSottoscrizione_Maggiore_1_Anno = 3,
            RendimentoSottoscrizione_Minore_1_Anno = 4,
            RendimentoSottoscrizione_Maggiore_E_Minore_1Anno = 5,
        }

        /// <summary>
        /// Defaults to NonImpostato until ListaNote.Add assigns a placement.
        /// </summary>
        public enum TipologiaPosizionamento
        {
            NonImpostato = 0,
            PièDiPagina = 1,
            PièDiSezione = 2,
        }

        #endregion

        #region Membri

        private TipologiaNota _tiponota;

        private string _testo = string.Empty;
        public string Testo
        {
            get { return _testo; }
            set { _testo = value; }
        }

        private TipologiaPosizionamento _posizionamento;
        public TipologiaPosizionamento Posizionamento
        {
            get { return _posizionamento; }
            set { _posizionamento = value; }
        }

        /// <summary>
        /// Zero means no marker has been assigned yet. ListaNote numbers notes starting from 1.
        /// </summary>
        private int _numeroasterisco = 0;
        public int NumeroAsterisco
        {
            get { return _numeroasterisco; }
            set { _numeroasterisco = value; }
        }

        public TipologiaNota TipoNota
        {
            get { return _tiponota; }
            set { _tiponota = value; }
        }

        private string _idtabellaassociata;
        public string IdTabellaAssociata
        {
            get { return _idtabellaassociata; }
            set { _idtabellaassociata = value; }
        }

        private StatoNota _stato;
        public StatoNota Stato
        {
            get { return _stato; }
            set { _stato = value; }
        }

        #endregion

        #region Costruttori
        
        /// <summary>
        /// Every new note starts as DaStampare. The text stays empty unless the three-argument
        /// overload is used.
        /// </summary>
        public Nota(TipologiaNota tiponota, string idtabellaassociata)
        {
            _tiponota = tiponota;
            _idtabellaassociata = idtabellaassociata;
            _stato = StatoNota.DaStampare;
        }

        public Nota(TipologiaNota tiponota, string idtabellaassociata, string testo)
            : this(tiponota, idtabellaassociata)
        {
            _testo = testo;
        }
        #endregion

       
        #region Metodi

        /// <summary>
        /// Returns one asterisk per unit of NumeroAsterisco; for example, 3 gives "***" and 0 gives
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            string vretval = string.Empty;
            for (int i = 0; i < _numeroasterisco; i++)
                vretval += "*";
            return vretval;
        }

        #endregion 

    }

    
}
