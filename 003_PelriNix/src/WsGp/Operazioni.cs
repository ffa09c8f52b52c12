// Types that the GlobalPosition proxy names and that its pieces do not hold: the completion
// event fields, the delegates and event args of its 70 operations and the responses of the
// operations that the staging batch does not call (only the server info is known of those);
// PropertyChanged of the data classes.
namespace PelriNix.WsGp {
    
    
    public partial class GlobalPosition {
        
        private getSiaRIDCompletedEventHandler az;
        
        private getIntestatariCompletedEventHandler ba;
        
        private getIndirizzoCompletedEventHandler bb;
        
        private getContrattoSintesiperClienteCompletedEventHandler bc;
        
        private getContrattoSintesiConTmdCompletedEventHandler bd;
        
        private getListaContrattiperClienteCompletedEventHandler be;
        
        private getContrattoFondoCaratteristicheCompletedEventHandler bf;
        
        private getContrattoFondoSaldoCompletedEventHandler bg;
        
        private getContrattoFondoMovimentoCompletedEventHandler bh;
        
        private getContrattoDossierTitoliCaratteristicheCompletedEventHandler bi;
        
        private getContrattoDossierTitoliSaldoCompletedEventHandler bj;
        
        private getContrattoDossierTitoliMovimentoCompletedEventHandler bk;
        
        private getContrattoContoCorrenteCaratteristicheCompletedEventHandler bl;
        
        private getContrattoContoCorrenteSaldoCompletedEventHandler bm;
        
        private getContrattoContoCorrenteMovimentoCompletedEventHandler bn;
        
        private getContrattoContoCorrenteServiziCompletedEventHandler bo;
        
        private getContrattoFinancialAgeCaratteristicheCompletedEventHandler bp;
        
        private getContrattoFinancialAgeSaldoCompletedEventHandler bq;
        
        private getIntestatariFinancialAgeCompletedEventHandler br;
        
        private getContrattoGestioneCaratteristicheCompletedEventHandler bs;
        
        private getContrattoGestioneSaldoCompletedEventHandler bt;
        
        private getContrattoGestioneSaldoCompartoCompletedEventHandler bu;
        
        private getContrattoGestioneMovimentoCompletedEventHandler bv;
        
        private getContrattoVitazzurraCCCaratteristicheCompletedEventHandler bw;
        
        private getIntestatarioVitazzurraCCCompletedEventHandler bx;
        
        private getContrattoVitazzurraCCPremiCompletedEventHandler bz;
        
        private getContrattoVitazzurraCCMovimentoCompletedEventHandler ca;
        
        private getContrattoVitazzurraCCPrestazioneCompletedEventHandler cb;
        
        private getContrattoProtezioneCaratteristicheCompletedEventHandler cc;
        
        private getContrattoProtezioneCoperturaCompletedEventHandler cd;
        
        private getContrattoFondoPensioneCaratteristicheCompletedEventHandler ce;
        
        private getContrattoFondoPensioneSaldoCompletedEventHandler cf;
        
        private getContrattoFondoPensioneVersAnnoCompletedEventHandler cg;
        
        private getContrattoFondoPensioneMovxCompartoCompletedEventHandler ch;
        
        private getContrattoFondoPensioneMovxAnnoCompletedEventHandler ci;
        
        private getContrattoPolizzaVivaCaratteristicheCompletedEventHandler cj;
        
        private getIntestatarioPolizzaVivaCompletedEventHandler ck;
        
        private getContrattoPolizzaVivaPremiCompletedEventHandler cl;
        
        private getContrattoPolizzaVivaMovimentoCompletedEventHandler cm;
        
        private getContrattoPolizzaVivaPrestazioneCompletedEventHandler cn;
        
        private getContrattoIndexLinkedCaratteristicheCompletedEventHandler co;
        
        private getIntestatarioIndexLinkedCompletedEventHandler cp;
        
        private getContrattoIndexLinkedPremiCompletedEventHandler cq;
        
        private getContrattoIndexLinkedMovimentoCompletedEventHandler cr;
        
        private getContrattoIndexLinkedPrestazioneCompletedEventHandler cs;
        
        private getContrattoPPFCaratteristicheCompletedEventHandler ct;
        
        private getIntestatarioPPFCompletedEventHandler cu;
        
        private getContrattoPPFPremiCompletedEventHandler cv;
        
        private getContrattoPPFMovimentoCompletedEventHandler cw;
        
        private getContrattoPPFPrestazioneCompletedEventHandler cx;
        
        private getContrattoFCertaCaratteristicheCompletedEventHandler cy;
        
        private getContrattoFCertaIntestatarioCompletedEventHandler cz;
        
        private getContrattoFCertaBeneficiarioCompletedEventHandler db;
        
        private getContrattoFCertaPrestazioneCompletedEventHandler dc;
        
        private getContrattoVitazzurraCaratteristicheCompletedEventHandler dd;
        
        private getContrattoVitazzurraIntestatarioCompletedEventHandler de;
        
        private getContrattoVitazzurraPremiCompletedEventHandler df;
        
        private getContrattoVitazzurraMovimentoCompletedEventHandler dg;
        
        private getContrattoVitazzurraPrestazioneCompletedEventHandler dh;
        
        private getContrattoFGPatrimoniSaldoCompletedEventHandler di;
        
        private getContrattoFPPensioneCaratteristicheCompletedEventHandler dj;
        
        private getContrattoFPPensioneSaldoCompletedEventHandler dk;
        
        private getContrattoSintesiperClienteFASE1CompletedEventHandler dl;
        
        private getContrattoUnitLinkedSaldoCompletedEventHandler dm;
        
        private getContrattoGestioneCaratteristicheContenitoreCompletedEventHandler dn;
        
        private getContrattoGestioneSaldoContenitoreCompletedEventHandler dp;
        
        private getContrattoGestioneSaldoCompartoContenitoreCompletedEventHandler dq;
        
        private getPartiteViaggiantiInvCompletedEventHandler dr;
        
        private getPartiteViaggiantiDisInvCompletedEventHandler ds;
        
        private getPartiteViaggiantiCompletedEventHandler du;
        
    }
    
    public delegate void getSiaRIDCompletedEventHandler(object sender, getSiaRIDCompletedEventArgs e);
    
    public partial class getSiaRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getSiaRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SiaRIDRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SiaRIDRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatariCompletedEventHandler(object sender, getIntestatariCompletedEventArgs e);
    
    public partial class getIntestatariCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatariCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatariRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatariRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIndirizzoCompletedEventHandler(object sender, getIndirizzoCompletedEventArgs e);
    
    public partial class getIndirizzoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIndirizzoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IndirizzoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IndirizzoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoSintesiperClienteCompletedEventHandler(object sender, getContrattoSintesiperClienteCompletedEventArgs e);
    
    public partial class getContrattoSintesiperClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoSintesiperClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoSintesiperClienteRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoSintesiperClienteRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoSintesiConTmdCompletedEventHandler(object sender, getContrattoSintesiConTmdCompletedEventArgs e);
    
    public partial class getContrattoSintesiConTmdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoSintesiConTmdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoSintesiConTmdRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoSintesiConTmdRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaContrattiperClienteCompletedEventHandler(object sender, getListaContrattiperClienteCompletedEventArgs e);
    
    public partial class getListaContrattiperClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaContrattiperClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaContrattiperClienteRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaContrattiperClienteRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoCaratteristicheCompletedEventHandler(object sender, getContrattoFondoCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoFondoCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoSaldoCompletedEventHandler(object sender, getContrattoFondoSaldoCompletedEventArgs e);
    
    public partial class getContrattoFondoSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoMovimentoCompletedEventHandler(object sender, getContrattoFondoMovimentoCompletedEventArgs e);
    
    public partial class getContrattoFondoMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoDossierTitoliCaratteristicheCompletedEventHandler(object sender, getContrattoDossierTitoliCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoDossierTitoliCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoDossierTitoliCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoDossierTitoliCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoDossierTitoliCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoDossierTitoliSaldoCompletedEventHandler(object sender, getContrattoDossierTitoliSaldoCompletedEventArgs e);
    
    public partial class getContrattoDossierTitoliSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoDossierTitoliSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoDossierTitoliSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoDossierTitoliSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoDossierTitoliMovimentoCompletedEventHandler(object sender, getContrattoDossierTitoliMovimentoCompletedEventArgs e);
    
    public partial class getContrattoDossierTitoliMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoDossierTitoliMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoDossierTitoliMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoDossierTitoliMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoContoCorrenteCaratteristicheCompletedEventHandler(object sender, getContrattoContoCorrenteCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoContoCorrenteCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoContoCorrenteCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoContoCorrenteCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoContoCorrenteCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoContoCorrenteSaldoCompletedEventHandler(object sender, getContrattoContoCorrenteSaldoCompletedEventArgs e);
    
    public partial class getContrattoContoCorrenteSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoContoCorrenteSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoContoCorrenteSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoContoCorrenteSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoContoCorrenteMovimentoCompletedEventHandler(object sender, getContrattoContoCorrenteMovimentoCompletedEventArgs e);
    
    public partial class getContrattoContoCorrenteMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoContoCorrenteMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoContoCorrenteMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoContoCorrenteMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoContoCorrenteServiziCompletedEventHandler(object sender, getContrattoContoCorrenteServiziCompletedEventArgs e);
    
    public partial class getContrattoContoCorrenteServiziCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoContoCorrenteServiziCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoContoCorrenteServiziRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoContoCorrenteServiziRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFinancialAgeCaratteristicheCompletedEventHandler(object sender, getContrattoFinancialAgeCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoFinancialAgeCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFinancialAgeCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFinancialAgeCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFinancialAgeCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFinancialAgeSaldoCompletedEventHandler(object sender, getContrattoFinancialAgeSaldoCompletedEventArgs e);
    
    public partial class getContrattoFinancialAgeSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFinancialAgeSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFinancialAgeSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFinancialAgeSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatariFinancialAgeCompletedEventHandler(object sender, getIntestatariFinancialAgeCompletedEventArgs e);
    
    public partial class getIntestatariFinancialAgeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatariFinancialAgeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatarioFinancialAgeRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatarioFinancialAgeRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneCaratteristicheCompletedEventHandler(object sender, getContrattoGestioneCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoGestioneCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneSaldoCompletedEventHandler(object sender, getContrattoGestioneSaldoCompletedEventArgs e);
    
    public partial class getContrattoGestioneSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneSaldoCompartoCompletedEventHandler(object sender, getContrattoGestioneSaldoCompartoCompletedEventArgs e);
    
    public partial class getContrattoGestioneSaldoCompartoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneSaldoCompartoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneSaldoCompartoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneSaldoCompartoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneMovimentoCompletedEventHandler(object sender, getContrattoGestioneMovimentoCompletedEventArgs e);
    
    public partial class getContrattoGestioneMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraCCCaratteristicheCompletedEventHandler(object sender, getContrattoVitazzurraCCCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraCCCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCCCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraCCCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCCCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatarioVitazzurraCCCompletedEventHandler(object sender, getIntestatarioVitazzurraCCCompletedEventArgs e);
    
    public partial class getIntestatarioVitazzurraCCCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatarioVitazzurraCCCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatarioVitazzurraCCRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatarioVitazzurraCCRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraCCPremiCompletedEventHandler(object sender, getContrattoVitazzurraCCPremiCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraCCPremiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCCPremiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraCCPremiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCCPremiRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraCCMovimentoCompletedEventHandler(object sender, getContrattoVitazzurraCCMovimentoCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraCCMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCCMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraCCMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCCMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraCCPrestazioneCompletedEventHandler(object sender, getContrattoVitazzurraCCPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraCCPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCCPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraCCPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCCPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoProtezioneCaratteristicheCompletedEventHandler(object sender, getContrattoProtezioneCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoProtezioneCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoProtezioneCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoProtezioneCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoProtezioneCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoProtezioneCoperturaCompletedEventHandler(object sender, getContrattoProtezioneCoperturaCompletedEventArgs e);
    
    public partial class getContrattoProtezioneCoperturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoProtezioneCoperturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoProtezioneCoperturaRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoProtezioneCoperturaRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoPensioneCaratteristicheCompletedEventHandler(object sender, getContrattoFondoPensioneCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoFondoPensioneCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoPensioneCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoPensioneSaldoCompletedEventHandler(object sender, getContrattoFondoPensioneSaldoCompletedEventArgs e);
    
    public partial class getContrattoFondoPensioneSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoPensioneSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoPensioneVersAnnoCompletedEventHandler(object sender, getContrattoFondoPensioneVersAnnoCompletedEventArgs e);
    
    public partial class getContrattoFondoPensioneVersAnnoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneVersAnnoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoPensioneVersAnnoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneVersAnnoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoPensioneMovxCompartoCompletedEventHandler(object sender, getContrattoFondoPensioneMovxCompartoCompletedEventArgs e);
    
    public partial class getContrattoFondoPensioneMovxCompartoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneMovxCompartoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoPensioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFondoPensioneMovxAnnoCompletedEventHandler(object sender, getContrattoFondoPensioneMovxAnnoCompletedEventArgs e);
    
    public partial class getContrattoFondoPensioneMovxAnnoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFondoPensioneMovxAnnoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFondoPensioneMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFondoPensioneMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPolizzaVivaCaratteristicheCompletedEventHandler(object sender, getContrattoPolizzaVivaCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoPolizzaVivaCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPolizzaVivaCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPolizzaVivaCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPolizzaVivaCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatarioPolizzaVivaCompletedEventHandler(object sender, getIntestatarioPolizzaVivaCompletedEventArgs e);
    
    public partial class getIntestatarioPolizzaVivaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatarioPolizzaVivaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatarioPolizzaVivaRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatarioPolizzaVivaRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPolizzaVivaPremiCompletedEventHandler(object sender, getContrattoPolizzaVivaPremiCompletedEventArgs e);
    
    public partial class getContrattoPolizzaVivaPremiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPolizzaVivaPremiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPolizzaVivaPremiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPolizzaVivaPremiRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPolizzaVivaMovimentoCompletedEventHandler(object sender, getContrattoPolizzaVivaMovimentoCompletedEventArgs e);
    
    public partial class getContrattoPolizzaVivaMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPolizzaVivaMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPolizzaVivaMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPolizzaVivaMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPolizzaVivaPrestazioneCompletedEventHandler(object sender, getContrattoPolizzaVivaPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoPolizzaVivaPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPolizzaVivaPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPolizzaVivaPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPolizzaVivaPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoIndexLinkedCaratteristicheCompletedEventHandler(object sender, getContrattoIndexLinkedCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoIndexLinkedCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoIndexLinkedCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoIndexLinkedCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoIndexLinkedCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatarioIndexLinkedCompletedEventHandler(object sender, getIntestatarioIndexLinkedCompletedEventArgs e);
    
    public partial class getIntestatarioIndexLinkedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatarioIndexLinkedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatarioIndexLinkedRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatarioIndexLinkedRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoIndexLinkedPremiCompletedEventHandler(object sender, getContrattoIndexLinkedPremiCompletedEventArgs e);
    
    public partial class getContrattoIndexLinkedPremiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoIndexLinkedPremiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoIndexLinkedPremiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoIndexLinkedPremiRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoIndexLinkedMovimentoCompletedEventHandler(object sender, getContrattoIndexLinkedMovimentoCompletedEventArgs e);
    
    public partial class getContrattoIndexLinkedMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoIndexLinkedMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoIndexLinkedMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoIndexLinkedMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoIndexLinkedPrestazioneCompletedEventHandler(object sender, getContrattoIndexLinkedPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoIndexLinkedPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoIndexLinkedPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoIndexLinkedPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoIndexLinkedPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPPFCaratteristicheCompletedEventHandler(object sender, getContrattoPPFCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoPPFCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPPFCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPPFCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPPFCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getIntestatarioPPFCompletedEventHandler(object sender, getIntestatarioPPFCompletedEventArgs e);
    
    public partial class getIntestatarioPPFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getIntestatarioPPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IntestatarioPPFRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IntestatarioPPFRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPPFPremiCompletedEventHandler(object sender, getContrattoPPFPremiCompletedEventArgs e);
    
    public partial class getContrattoPPFPremiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPPFPremiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPPFPremiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPPFPremiRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPPFMovimentoCompletedEventHandler(object sender, getContrattoPPFMovimentoCompletedEventArgs e);
    
    public partial class getContrattoPPFMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPPFMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPPFMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPPFMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoPPFPrestazioneCompletedEventHandler(object sender, getContrattoPPFPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoPPFPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoPPFPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoPPFPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoPPFPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFCertaCaratteristicheCompletedEventHandler(object sender, getContrattoFCertaCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoFCertaCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFCertaCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFCertaCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFCertaCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFCertaIntestatarioCompletedEventHandler(object sender, getContrattoFCertaIntestatarioCompletedEventArgs e);
    
    public partial class getContrattoFCertaIntestatarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFCertaIntestatarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFCertaIntestatarioRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFCertaIntestatarioRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFCertaBeneficiarioCompletedEventHandler(object sender, getContrattoFCertaBeneficiarioCompletedEventArgs e);
    
    public partial class getContrattoFCertaBeneficiarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFCertaBeneficiarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFCertaBeneficiarioRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFCertaBeneficiarioRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFCertaPrestazioneCompletedEventHandler(object sender, getContrattoFCertaPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoFCertaPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFCertaPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFCertaPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFCertaPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraCaratteristicheCompletedEventHandler(object sender, getContrattoVitazzurraCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraIntestatarioCompletedEventHandler(object sender, getContrattoVitazzurraIntestatarioCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraIntestatarioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraIntestatarioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraIntestatarioRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraIntestatarioRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraPremiCompletedEventHandler(object sender, getContrattoVitazzurraPremiCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraPremiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraPremiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraPremiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraPremiRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraMovimentoCompletedEventHandler(object sender, getContrattoVitazzurraMovimentoCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraMovimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraMovimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraMovimentoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraMovimentoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoVitazzurraPrestazioneCompletedEventHandler(object sender, getContrattoVitazzurraPrestazioneCompletedEventArgs e);
    
    public partial class getContrattoVitazzurraPrestazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoVitazzurraPrestazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoVitazzurraPrestazioneRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoVitazzurraPrestazioneRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFGPatrimoniSaldoCompletedEventHandler(object sender, getContrattoFGPatrimoniSaldoCompletedEventArgs e);
    
    public partial class getContrattoFGPatrimoniSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFGPatrimoniSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFGPatrimoniSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFGPatrimoniSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFPPensioneCaratteristicheCompletedEventHandler(object sender, getContrattoFPPensioneCaratteristicheCompletedEventArgs e);
    
    public partial class getContrattoFPPensioneCaratteristicheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFPPensioneCaratteristicheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFPPensioneCaratteristicheRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFPPensioneCaratteristicheRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoFPPensioneSaldoCompletedEventHandler(object sender, getContrattoFPPensioneSaldoCompletedEventArgs e);
    
    public partial class getContrattoFPPensioneSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoFPPensioneSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoFPPensioneSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoFPPensioneSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoSintesiperClienteFASE1CompletedEventHandler(object sender, getContrattoSintesiperClienteFASE1CompletedEventArgs e);
    
    public partial class getContrattoSintesiperClienteFASE1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoSintesiperClienteFASE1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoSintesiperClienteFASE1Res Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoSintesiperClienteFASE1Res)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoUnitLinkedSaldoCompletedEventHandler(object sender, getContrattoUnitLinkedSaldoCompletedEventArgs e);
    
    public partial class getContrattoUnitLinkedSaldoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoUnitLinkedSaldoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoUnitLinkedSaldoRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoUnitLinkedSaldoRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneCaratteristicheContenitoreCompletedEventHandler(object sender, getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs e);
    
    public partial class getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneCaratteristicheContenitoreRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneCaratteristicheContenitoreRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneSaldoContenitoreCompletedEventHandler(object sender, getContrattoGestioneSaldoContenitoreCompletedEventArgs e);
    
    public partial class getContrattoGestioneSaldoContenitoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneSaldoContenitoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneSaldoContenitoreRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneSaldoContenitoreRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getContrattoGestioneSaldoCompartoContenitoreCompletedEventHandler(object sender, getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs e);
    
    public partial class getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ContrattoGestioneSaldoCompartoContenitoreRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ContrattoGestioneSaldoCompartoContenitoreRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getPartiteViaggiantiInvCompletedEventHandler(object sender, getPartiteViaggiantiInvCompletedEventArgs e);
    
    public partial class getPartiteViaggiantiInvCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getPartiteViaggiantiInvCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PartiteViaggiantiInvRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PartiteViaggiantiInvRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getPartiteViaggiantiDisInvCompletedEventHandler(object sender, getPartiteViaggiantiDisInvCompletedEventArgs e);
    
    public partial class getPartiteViaggiantiDisInvCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getPartiteViaggiantiDisInvCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PartiteViaggiantiDisInvRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PartiteViaggiantiDisInvRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getPartiteViaggiantiCompletedEventHandler(object sender, getPartiteViaggiantiCompletedEventArgs e);
    
    public partial class getPartiteViaggiantiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getPartiteViaggiantiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PartiteViaggiantiRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PartiteViaggiantiRes)(this.results[0]));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteServiziRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaBeneficiarioRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaIntestatarioRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFGPatrimoniSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFPPensioneCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFPPensioneSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFinancialAgeCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFinancialAgeSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneVersAnnoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneCaratteristicheContenitoreRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoCompartoContenitoreRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoCompartoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoContenitoreRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedPremiRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFPremiRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaPremiRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoProtezioneCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoProtezioneCoperturaRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiConTmdRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiperClienteFASE1Res {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCPremiRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCaratteristicheRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraIntestatarioRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraMovimentoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraPremiRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraPrestazioneRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IndirizzoRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatariRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioFinancialAgeRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioIndexLinkedRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioPPFRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioPolizzaVivaRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioVitazzurraCCRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ListaContrattiperClienteRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class SiaRIDRes {
        
        public InfoServer info { get; set; }
    }
    
    public partial class ChiaveCliente {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class InfoClient {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoSintesiperClienteRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoSintesiperCliente {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiInvRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiInv {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiDisInvRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiDisInv {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoUnitLinkedSaldoRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoUnitLinkedSaldo {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoContoCorrenteSaldoRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoContoCorrenteSaldo {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ClienteRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class Cliente {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
