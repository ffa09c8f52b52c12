// Types that the GlobalPosition proxy names and that its pieces do not hold: the completion
// event fields, the delegates and event args of its 70 operations and the responses of the
// operations that the staging batch does not call (only the server info is known of those);
// PropertyChanged of the data classes.
namespace PelriNix.WsGp {
    
    
    public partial class GlobalPosition {
        /// <summary>
        /// Each field from here to the end of the class is private to one GlobalPosition instance.
        /// Each has the type of exactly one completion delegate declared below, and no two fields
        /// share a delegate type. A field can therefore hold only callbacks whose args wrap that
        /// one operation's response. Like any reference field that is never assigned, each starts
        /// as null.
        /// </summary>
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
        /// <summary>
        /// The delegate types of this field and the next differ, yet the args behind both resolve
        /// Result to the same ContrattoFondoPensioneMovimentoRes class. The delegate type, not the
        /// payload class, is what ties a stored callback to one operation.
        /// </summary>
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
        /// <summary>
        /// The only handler field whose delegate belongs to a FASE1 operation. Its args resolve
        /// Result to ContrattoSintesiperClienteFASE1Res, a class separate from the plain
        /// ContrattoSintesiperClienteRes that the handler two dozen fields up deals with.
        /// </summary>
        private getContrattoSintesiperClienteFASE1CompletedEventHandler dl;
        private getContrattoUnitLinkedSaldoCompletedEventHandler dm;
        private getContrattoGestioneCaratteristicheContenitoreCompletedEventHandler dn;
        private getContrattoGestioneSaldoContenitoreCompletedEventHandler dp;
        private getContrattoGestioneSaldoCompartoContenitoreCompletedEventHandler dq;
        private getPartiteViaggiantiInvCompletedEventHandler dr;
        private getPartiteViaggiantiDisInvCompletedEventHandler ds;
        /// <summary>
        /// This field and the two above it are typed for the three PartiteViaggianti operations.
        /// Each of those delegates accepts only its own args class, so a callback written for the
        /// Inv variant cannot be stored in the DisInv or plain field.
        /// </summary>
        private getPartiteViaggiantiCompletedEventHandler du;
        
    }
    
    /// <summary>
    /// Shared base for every completion args class below. It stores the raw result array handed to
    /// the constructor and exposes its first element as T, while error, cancellation and user state
    /// live in the AsyncCompletedEventArgs base. Subclasses add no members and only fix T, so a
    /// handler gets a typed Result without writing its own cast.
    /// </summary>
    public class RisultatoCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Held by reference exactly as passed in; the array is not copied. A later write to that
        /// array by the code that built these args changes what Result returns. Only index 0 is
        /// ever read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so these args can only be built inside this assembly; handlers elsewhere
        /// receive and read them but cannot create them. The base constructor runs first with the
        /// exception, cancelled flag and user state, and only then is the array stored.
        /// </summary>
        internal RisultatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // No check is made here that results is non-null or has an element. Such input is
            // accepted silently and only shows up when Result is read, and only if neither an
            // error nor a cancellation was recorded.
            this.results = results;
        }
        
        /// <summary>
        /// Recomputed on every read, with no caching: the check and the cast run each time. Worked
        /// case: built with results = { r }, exception null and cancelled false, Result returns r.
        /// Built with exception ex, the first line throws before the array is touched, so results
        /// may be null without effect.
        /// </summary>
        public T Result {
            get {
                // Inherited from AsyncCompletedEventArgs. If Error is set, it throws a
                // TargetInvocationException whose InnerException is that error. Otherwise, if
                // Cancelled is true, it throws InvalidOperationException. The error check comes
                // first, so args that are both failed and cancelled report the error. Control
                // reaches the cast only when neither holds.
                this.RaiseExceptionIfNecessary();
                // The cast of element 0 is unchecked. A null array gives NullReferenceException,
                // an empty array gives IndexOutOfRangeException, and an element of another type
                // gives InvalidCastException. A null element yields null whenever T is a reference
                // type, as every response class declared here is.
                return ((T)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Every operation uses this callback shape: the sender plus args whose Result is typed to that
    /// operation's response. Each delegate pairs with the args class on the next line and with one
    /// private handler field of GlobalPosition above.
    /// </summary>
    public delegate void getSiaRIDCompletedEventHandler(object sender, getSiaRIDCompletedEventArgs e);
    /// <summary>
    /// Fixes T to SiaRIDRes. Reading Result yields that class, whose declaration further down
    /// carries only the info property, or throws as the base getter describes.
    /// </summary>
    public class getSiaRIDCompletedEventArgs : RisultatoCompletedEventArgs<SiaRIDRes> {
        /// <summary>
        /// Forwards r, e, c and u to the base unchanged and in order: results array, exception,
        /// cancelled flag, user state. The same one-line internal constructor repeats in every args
        /// class below. Swapping the order of the arguments there would mis-wire cancellation and
        /// user state.
        /// </summary>
        internal getSiaRIDCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Handlers for getIntestatari, like all the others, should check e.Error and e.Cancelled, or
    /// wrap the read of e.Result in a try block, because the getter rethrows a recorded failure
    /// instead of returning null.
    /// </summary>
    public delegate void getIntestatariCompletedEventHandler(object sender, getIntestatariCompletedEventArgs e);
    public class getIntestatariCompletedEventArgs : RisultatoCompletedEventArgs<IntestatariRes> {
        internal getIntestatariCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// A getIndirizzo handler that reads e.Result after a cancelled call gets
    /// InvalidOperationException even when a result array was supplied, because the cancellation
    /// test runs before the array is looked at.
    /// </summary>
    public delegate void getIndirizzoCompletedEventHandler(object sender, getIndirizzoCompletedEventArgs e);
    public class getIndirizzoCompletedEventArgs : RisultatoCompletedEventArgs<IndirizzoRes> {
        internal getIndirizzoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// ContrattoSintesiperClienteRes, the Result type here, is one of the classes given a public
    /// PropertyChanged event at the end of the namespace. A handler can therefore subscribe to
    /// change notifications on the object it receives.
    /// </summary>
    public delegate void getContrattoSintesiperClienteCompletedEventHandler(object sender, getContrattoSintesiperClienteCompletedEventArgs e);
    public class getContrattoSintesiperClienteCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoSintesiperClienteRes> {
        internal getContrattoSintesiperClienteCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// SintesiConTmd gets its own args class even though its response declaration below carries
    /// only info. Keeping a distinct type per operation stops a handler written for one operation
    /// from compiling against another operation's delegate.
    /// </summary>
    public delegate void getContrattoSintesiConTmdCompletedEventHandler(object sender, getContrattoSintesiConTmdCompletedEventArgs e);
    public class getContrattoSintesiConTmdCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoSintesiConTmdRes> {
        internal getContrattoSintesiConTmdCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The ListaContrattiperCliente response is likewise a separate class holding only info in its
    /// declaration here. A handler receives it as ListaContrattiperClienteRes and needs no cast.
    /// </summary>
    public delegate void getListaContrattiperClienteCompletedEventHandler(object sender, getListaContrattiperClienteCompletedEventArgs e);
    public class getListaContrattiperClienteCompletedEventArgs : RisultatoCompletedEventArgs<ListaContrattiperClienteRes> {
        internal getListaContrattiperClienteCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Any method taking System.ComponentModel.AsyncCompletedEventArgs can be bound to this
    /// delegate, or to any other here, through parameter contravariance. It then sees only Error,
    /// Cancelled and UserState, not the typed Result.
    /// </summary>
    public delegate void getContrattoFondoCaratteristicheCompletedEventHandler(object sender, getContrattoFondoCaratteristicheCompletedEventArgs e);
    public class getContrattoFondoCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoCaratteristicheRes> {
        internal getContrattoFondoCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFondoSaldoCompletedEventHandler(object sender, getContrattoFondoSaldoCompletedEventArgs e);
    public class getContrattoFondoSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoSaldoRes> {
        internal getContrattoFondoSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Third of the three Fondo operations. Caratteristiche, Saldo and Movimento each resolve
    /// Result to a different class, so their results cannot be cast to one another even though each
    /// declaration lists the same single property.
    /// </summary>
    public delegate void getContrattoFondoMovimentoCompletedEventHandler(object sender, getContrattoFondoMovimentoCompletedEventArgs e);
    public class getContrattoFondoMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoMovimentoRes> {
        internal getContrattoFondoMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// DossierTitoli repeats the Caratteristiche, Saldo and Movimento split seen for Fondo. All
    /// three result classes are declared below with only the info property.
    /// </summary>
    public delegate void getContrattoDossierTitoliCaratteristicheCompletedEventHandler(object sender, getContrattoDossierTitoliCaratteristicheCompletedEventArgs e);
    public class getContrattoDossierTitoliCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoDossierTitoliCaratteristicheRes> {
        internal getContrattoDossierTitoliCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoDossierTitoliSaldoCompletedEventHandler(object sender, getContrattoDossierTitoliSaldoCompletedEventArgs e);
    public class getContrattoDossierTitoliSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoDossierTitoliSaldoRes> {
        internal getContrattoDossierTitoliSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoDossierTitoliMovimentoCompletedEventHandler(object sender, getContrattoDossierTitoliMovimentoCompletedEventArgs e);
    public class getContrattoDossierTitoliMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoDossierTitoliMovimentoRes> {
        internal getContrattoDossierTitoliMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Of the four ContoCorrente operations, only Saldo resolves to a class that has a
    /// PropertyChanged event (ContrattoContoCorrenteSaldoRes). Caratteristiche, Movimento and
    /// Servizi resolve to classes declared with info alone.
    /// </summary>
    public delegate void getContrattoContoCorrenteCaratteristicheCompletedEventHandler(object sender, getContrattoContoCorrenteCaratteristicheCompletedEventArgs e);
    public class getContrattoContoCorrenteCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoContoCorrenteCaratteristicheRes> {
        internal getContrattoContoCorrenteCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result here is ContrattoContoCorrenteSaldoRes, and its items type
    /// ContrattoContoCorrenteSaldo also declares its own PropertyChanged event below. Each object
    /// raises only its own event, so a handler must subscribe on the object it wants to watch.
    /// </summary>
    public delegate void getContrattoContoCorrenteSaldoCompletedEventHandler(object sender, getContrattoContoCorrenteSaldoCompletedEventArgs e);
    public class getContrattoContoCorrenteSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoContoCorrenteSaldoRes> {
        internal getContrattoContoCorrenteSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoContoCorrenteMovimentoCompletedEventHandler(object sender, getContrattoContoCorrenteMovimentoCompletedEventArgs e);
    public class getContrattoContoCorrenteMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoContoCorrenteMovimentoRes> {
        internal getContrattoContoCorrenteMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Servizi is the one ContoCorrente operation with no counterpart in the Fondo or DossierTitoli
    /// groups. Its response class is declared below with info only.
    /// </summary>
    public delegate void getContrattoContoCorrenteServiziCompletedEventHandler(object sender, getContrattoContoCorrenteServiziCompletedEventArgs e);
    public class getContrattoContoCorrenteServiziCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoContoCorrenteServiziRes> {
        internal getContrattoContoCorrenteServiziCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// FinancialAge has two contract operations, Caratteristiche and Saldo, plus a holders
    /// operation declared two pairs further down. All three use different result classes.
    /// </summary>
    public delegate void getContrattoFinancialAgeCaratteristicheCompletedEventHandler(object sender, getContrattoFinancialAgeCaratteristicheCompletedEventArgs e);
    public class getContrattoFinancialAgeCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFinancialAgeCaratteristicheRes> {
        internal getContrattoFinancialAgeCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFinancialAgeSaldoCompletedEventHandler(object sender, getContrattoFinancialAgeSaldoCompletedEventArgs e);
    public class getContrattoFinancialAgeSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFinancialAgeSaldoRes> {
        internal getContrattoFinancialAgeSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The operation name is plural, but Result is IntestatarioFinancialAgeRes, singular. Code that
    /// derives the response type from the operation name by pattern will not find it.
    /// </summary>
    public delegate void getIntestatariFinancialAgeCompletedEventHandler(object sender, getIntestatariFinancialAgeCompletedEventArgs e);
    public class getIntestatariFinancialAgeCompletedEventArgs : RisultatoCompletedEventArgs<IntestatarioFinancialAgeRes> {
        internal getIntestatariFinancialAgeCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The four Gestione operations start here. The Contenitore variants near the end mirror
    /// Caratteristiche, Saldo and SaldoComparto with their own delegates and result classes, so
    /// callbacks for one set do not bind to the other.
    /// </summary>
    public delegate void getContrattoGestioneCaratteristicheCompletedEventHandler(object sender, getContrattoGestioneCaratteristicheCompletedEventArgs e);
    public class getContrattoGestioneCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneCaratteristicheRes> {
        internal getContrattoGestioneCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoGestioneSaldoCompletedEventHandler(object sender, getContrattoGestioneSaldoCompletedEventArgs e);
    public class getContrattoGestioneSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneSaldoRes> {
        internal getContrattoGestioneSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// SaldoComparto resolves to ContrattoGestioneSaldoCompartoRes, separate from the
    /// ContrattoGestioneSaldoRes of the operation just above. The two results are unrelated types
    /// despite the shared prefix.
    /// </summary>
    public delegate void getContrattoGestioneSaldoCompartoCompletedEventHandler(object sender, getContrattoGestioneSaldoCompartoCompletedEventArgs e);
    public class getContrattoGestioneSaldoCompartoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneSaldoCompartoRes> {
        internal getContrattoGestioneSaldoCompartoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoGestioneMovimentoCompletedEventHandler(object sender, getContrattoGestioneMovimentoCompletedEventArgs e);
    public class getContrattoGestioneMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneMovimentoRes> {
        internal getContrattoGestioneMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The VitazzurraCC group has five operations: Caratteristiche, Intestatario, Premi, Movimento
    /// and Prestazione. The Intestatario one is named getIntestatarioVitazzurraCC, with the word
    /// order reversed against its siblings.
    /// </summary>
    public delegate void getContrattoVitazzurraCCCaratteristicheCompletedEventHandler(object sender, getContrattoVitazzurraCCCaratteristicheCompletedEventArgs e);
    public class getContrattoVitazzurraCCCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraCCCaratteristicheRes> {
        internal getContrattoVitazzurraCCCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result is IntestatarioVitazzurraCCRes. Its delegate and args names begin with
    /// getIntestatario, not getContratto, so searches for the getContrattoVitazzurraCC prefix miss
    /// this operation.
    /// </summary>
    public delegate void getIntestatarioVitazzurraCCCompletedEventHandler(object sender, getIntestatarioVitazzurraCCCompletedEventArgs e);
    public class getIntestatarioVitazzurraCCCompletedEventArgs : RisultatoCompletedEventArgs<IntestatarioVitazzurraCCRes> {
        internal getIntestatarioVitazzurraCCCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraCCPremiCompletedEventHandler(object sender, getContrattoVitazzurraCCPremiCompletedEventArgs e);
    public class getContrattoVitazzurraCCPremiCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraCCPremiRes> {
        internal getContrattoVitazzurraCCPremiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraCCMovimentoCompletedEventHandler(object sender, getContrattoVitazzurraCCMovimentoCompletedEventArgs e);
    public class getContrattoVitazzurraCCMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraCCMovimentoRes> {
        internal getContrattoVitazzurraCCMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraCCPrestazioneCompletedEventHandler(object sender, getContrattoVitazzurraCCPrestazioneCompletedEventArgs e);
    public class getContrattoVitazzurraCCPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraCCPrestazioneRes> {
        internal getContrattoVitazzurraCCPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Protezione has only two operations, Caratteristiche and Copertura, each with its own
    /// info-only result class declared below.
    /// </summary>
    public delegate void getContrattoProtezioneCaratteristicheCompletedEventHandler(object sender, getContrattoProtezioneCaratteristicheCompletedEventArgs e);
    public class getContrattoProtezioneCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoProtezioneCaratteristicheRes> {
        internal getContrattoProtezioneCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoProtezioneCoperturaCompletedEventHandler(object sender, getContrattoProtezioneCoperturaCompletedEventArgs e);
    public class getContrattoProtezioneCoperturaCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoProtezioneCoperturaRes> {
        internal getContrattoProtezioneCoperturaCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The FondoPensione group has five operations. Two of them, MovxComparto and MovxAnno, share a
    /// single response class, which is the one exception to one result class per operation in this
    /// namespace.
    /// </summary>
    public delegate void getContrattoFondoPensioneCaratteristicheCompletedEventHandler(object sender, getContrattoFondoPensioneCaratteristicheCompletedEventArgs e);
    public class getContrattoFondoPensioneCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoPensioneCaratteristicheRes> {
        internal getContrattoFondoPensioneCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFondoPensioneSaldoCompletedEventHandler(object sender, getContrattoFondoPensioneSaldoCompletedEventArgs e);
    public class getContrattoFondoPensioneSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoPensioneSaldoRes> {
        internal getContrattoFondoPensioneSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// VersAnno resolves to its own ContrattoFondoPensioneVersAnnoRes, not to the movement class
    /// that the next two operations share.
    /// </summary>
    public delegate void getContrattoFondoPensioneVersAnnoCompletedEventHandler(object sender, getContrattoFondoPensioneVersAnnoCompletedEventArgs e);
    public class getContrattoFondoPensioneVersAnnoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoPensioneVersAnnoRes> {
        internal getContrattoFondoPensioneVersAnnoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result is ContrattoFondoPensioneMovimentoRes, the same class the MovxAnno operation returns.
    /// The two args classes stay distinct, so a handler typed for one of these delegates cannot be
    /// attached to the other.
    /// </summary>
    public delegate void getContrattoFondoPensioneMovxCompartoCompletedEventHandler(object sender, getContrattoFondoPensioneMovxCompartoCompletedEventArgs e);
    public class getContrattoFondoPensioneMovxCompartoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoPensioneMovimentoRes> {
        internal getContrattoFondoPensioneMovxCompartoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// This is the second user of ContrattoFondoPensioneMovimentoRes. A method taking
    /// RisultatoCompletedEventArgs&lt;ContrattoFondoPensioneMovimentoRes&gt; binds to both Movx
    /// delegates by parameter contravariance and still reads the typed Result.
    /// </summary>
    public delegate void getContrattoFondoPensioneMovxAnnoCompletedEventHandler(object sender, getContrattoFondoPensioneMovxAnnoCompletedEventArgs e);
    public class getContrattoFondoPensioneMovxAnnoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFondoPensioneMovimentoRes> {
        internal getContrattoFondoPensioneMovxAnnoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// PolizzaViva repeats the five-operation layout of VitazzurraCC, including a holders operation
    /// named getIntestatarioPolizzaViva. Each of the five results is its own info-only class.
    /// </summary>
    public delegate void getContrattoPolizzaVivaCaratteristicheCompletedEventHandler(object sender, getContrattoPolizzaVivaCaratteristicheCompletedEventArgs e);
    public class getContrattoPolizzaVivaCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPolizzaVivaCaratteristicheRes> {
        internal getContrattoPolizzaVivaCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The holders operation for PolizzaViva resolves to IntestatarioPolizzaVivaRes. Like the other
    /// Intestatario results, the declaration here carries only info.
    /// </summary>
    public delegate void getIntestatarioPolizzaVivaCompletedEventHandler(object sender, getIntestatarioPolizzaVivaCompletedEventArgs e);
    public class getIntestatarioPolizzaVivaCompletedEventArgs : RisultatoCompletedEventArgs<IntestatarioPolizzaVivaRes> {
        internal getIntestatarioPolizzaVivaCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPolizzaVivaPremiCompletedEventHandler(object sender, getContrattoPolizzaVivaPremiCompletedEventArgs e);
    public class getContrattoPolizzaVivaPremiCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPolizzaVivaPremiRes> {
        internal getContrattoPolizzaVivaPremiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPolizzaVivaMovimentoCompletedEventHandler(object sender, getContrattoPolizzaVivaMovimentoCompletedEventArgs e);
    public class getContrattoPolizzaVivaMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPolizzaVivaMovimentoRes> {
        internal getContrattoPolizzaVivaMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPolizzaVivaPrestazioneCompletedEventHandler(object sender, getContrattoPolizzaVivaPrestazioneCompletedEventArgs e);
    public class getContrattoPolizzaVivaPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPolizzaVivaPrestazioneRes> {
        internal getContrattoPolizzaVivaPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// IndexLinked follows the same five-operation layout. Its holders operation
    /// getIntestatarioIndexLinked is two pairs down, and every result is a separate class.
    /// </summary>
    public delegate void getContrattoIndexLinkedCaratteristicheCompletedEventHandler(object sender, getContrattoIndexLinkedCaratteristicheCompletedEventArgs e);
    public class getContrattoIndexLinkedCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoIndexLinkedCaratteristicheRes> {
        internal getContrattoIndexLinkedCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getIntestatarioIndexLinkedCompletedEventHandler(object sender, getIntestatarioIndexLinkedCompletedEventArgs e);
    public class getIntestatarioIndexLinkedCompletedEventArgs : RisultatoCompletedEventArgs<IntestatarioIndexLinkedRes> {
        internal getIntestatarioIndexLinkedCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoIndexLinkedPremiCompletedEventHandler(object sender, getContrattoIndexLinkedPremiCompletedEventArgs e);
    public class getContrattoIndexLinkedPremiCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoIndexLinkedPremiRes> {
        internal getContrattoIndexLinkedPremiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoIndexLinkedMovimentoCompletedEventHandler(object sender, getContrattoIndexLinkedMovimentoCompletedEventArgs e);
    public class getContrattoIndexLinkedMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoIndexLinkedMovimentoRes> {
        internal getContrattoIndexLinkedMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoIndexLinkedPrestazioneCompletedEventHandler(object sender, getContrattoIndexLinkedPrestazioneCompletedEventArgs e);
    public class getContrattoIndexLinkedPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoIndexLinkedPrestazioneRes> {
        internal getContrattoIndexLinkedPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// PPF uses the same layout again: Caratteristiche, getIntestatarioPPF, Premi, Movimento and
    /// Prestazione, each with a distinct result class declared below.
    /// </summary>
    public delegate void getContrattoPPFCaratteristicheCompletedEventHandler(object sender, getContrattoPPFCaratteristicheCompletedEventArgs e);
    public class getContrattoPPFCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPPFCaratteristicheRes> {
        internal getContrattoPPFCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getIntestatarioPPFCompletedEventHandler(object sender, getIntestatarioPPFCompletedEventArgs e);
    public class getIntestatarioPPFCompletedEventArgs : RisultatoCompletedEventArgs<IntestatarioPPFRes> {
        internal getIntestatarioPPFCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPPFPremiCompletedEventHandler(object sender, getContrattoPPFPremiCompletedEventArgs e);
    public class getContrattoPPFPremiCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPPFPremiRes> {
        internal getContrattoPPFPremiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPPFMovimentoCompletedEventHandler(object sender, getContrattoPPFMovimentoCompletedEventArgs e);
    public class getContrattoPPFMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPPFMovimentoRes> {
        internal getContrattoPPFMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoPPFPrestazioneCompletedEventHandler(object sender, getContrattoPPFPrestazioneCompletedEventArgs e);
    public class getContrattoPPFPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoPPFPrestazioneRes> {
        internal getContrattoPPFPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// FCerta has four operations: Caratteristiche, Intestatario, Beneficiario and Prestazione.
    /// Unlike the groups above, its holders operation keeps the getContratto prefix.
    /// </summary>
    public delegate void getContrattoFCertaCaratteristicheCompletedEventHandler(object sender, getContrattoFCertaCaratteristicheCompletedEventArgs e);
    public class getContrattoFCertaCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFCertaCaratteristicheRes> {
        internal getContrattoFCertaCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFCertaIntestatarioCompletedEventHandler(object sender, getContrattoFCertaIntestatarioCompletedEventArgs e);
    public class getContrattoFCertaIntestatarioCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFCertaIntestatarioRes> {
        internal getContrattoFCertaIntestatarioCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Beneficiario occurs only in the FCerta group. Its result ContrattoFCertaBeneficiarioRes is
    /// declared below with just info.
    /// </summary>
    public delegate void getContrattoFCertaBeneficiarioCompletedEventHandler(object sender, getContrattoFCertaBeneficiarioCompletedEventArgs e);
    public class getContrattoFCertaBeneficiarioCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFCertaBeneficiarioRes> {
        internal getContrattoFCertaBeneficiarioCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFCertaPrestazioneCompletedEventHandler(object sender, getContrattoFCertaPrestazioneCompletedEventArgs e);
    public class getContrattoFCertaPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFCertaPrestazioneRes> {
        internal getContrattoFCertaPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The plain Vitazzurra group is distinct from VitazzurraCC above: all five delegates, args and
    /// result classes differ, and here Intestatario keeps the getContratto prefix.
    /// </summary>
    public delegate void getContrattoVitazzurraCaratteristicheCompletedEventHandler(object sender, getContrattoVitazzurraCaratteristicheCompletedEventArgs e);
    public class getContrattoVitazzurraCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraCaratteristicheRes> {
        internal getContrattoVitazzurraCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result is ContrattoVitazzurraIntestatarioRes, not IntestatarioVitazzurraCCRes. The two
    /// Vitazzurra holder operations cannot share a typed handler.
    /// </summary>
    public delegate void getContrattoVitazzurraIntestatarioCompletedEventHandler(object sender, getContrattoVitazzurraIntestatarioCompletedEventArgs e);
    public class getContrattoVitazzurraIntestatarioCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraIntestatarioRes> {
        internal getContrattoVitazzurraIntestatarioCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraPremiCompletedEventHandler(object sender, getContrattoVitazzurraPremiCompletedEventArgs e);
    public class getContrattoVitazzurraPremiCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraPremiRes> {
        internal getContrattoVitazzurraPremiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraMovimentoCompletedEventHandler(object sender, getContrattoVitazzurraMovimentoCompletedEventArgs e);
    public class getContrattoVitazzurraMovimentoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraMovimentoRes> {
        internal getContrattoVitazzurraMovimentoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoVitazzurraPrestazioneCompletedEventHandler(object sender, getContrattoVitazzurraPrestazioneCompletedEventArgs e);
    public class getContrattoVitazzurraPrestazioneCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoVitazzurraPrestazioneRes> {
        internal getContrattoVitazzurraPrestazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// FGPatrimoni has only a Saldo operation. Its result class is declared below with info alone.
    /// </summary>
    public delegate void getContrattoFGPatrimoniSaldoCompletedEventHandler(object sender, getContrattoFGPatrimoniSaldoCompletedEventArgs e);
    public class getContrattoFGPatrimoniSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFGPatrimoniSaldoRes> {
        internal getContrattoFGPatrimoniSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// FPPensione, with Caratteristiche and Saldo, uses classes separate from the FondoPensione
    /// group above; ContrattoFPPensioneSaldoRes and ContrattoFondoPensioneSaldoRes are unrelated
    /// types.
    /// </summary>
    public delegate void getContrattoFPPensioneCaratteristicheCompletedEventHandler(object sender, getContrattoFPPensioneCaratteristicheCompletedEventArgs e);
    public class getContrattoFPPensioneCaratteristicheCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFPPensioneCaratteristicheRes> {
        internal getContrattoFPPensioneCaratteristicheCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoFPPensioneSaldoCompletedEventHandler(object sender, getContrattoFPPensioneSaldoCompletedEventArgs e);
    public class getContrattoFPPensioneSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoFPPensioneSaldoRes> {
        internal getContrattoFPPensioneSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result is ContrattoSintesiperClienteFASE1Res, declared below with info only. It is a
    /// different class from ContrattoSintesiperClienteRes, which has the PropertyChanged event.
    /// </summary>
    public delegate void getContrattoSintesiperClienteFASE1CompletedEventHandler(object sender, getContrattoSintesiperClienteFASE1CompletedEventArgs e);
    public class getContrattoSintesiperClienteFASE1CompletedEventArgs : RisultatoCompletedEventArgs<ContrattoSintesiperClienteFASE1Res> {
        internal getContrattoSintesiperClienteFASE1CompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// Result is ContrattoUnitLinkedSaldoRes, one of the classes with its own PropertyChanged event
    /// at the end. So does its items type ContrattoUnitLinkedSaldo.
    /// </summary>
    public delegate void getContrattoUnitLinkedSaldoCompletedEventHandler(object sender, getContrattoUnitLinkedSaldoCompletedEventArgs e);
    public class getContrattoUnitLinkedSaldoCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoUnitLinkedSaldoRes> {
        internal getContrattoUnitLinkedSaldoCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// First of the three Contenitore variants of the Gestione operations. Each resolves to a
    /// Contenitore-suffixed result class declared below with info only.
    /// </summary>
    public delegate void getContrattoGestioneCaratteristicheContenitoreCompletedEventHandler(object sender, getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs e);
    public class getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneCaratteristicheContenitoreRes> {
        internal getContrattoGestioneCaratteristicheContenitoreCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoGestioneSaldoContenitoreCompletedEventHandler(object sender, getContrattoGestioneSaldoContenitoreCompletedEventArgs e);
    public class getContrattoGestioneSaldoContenitoreCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneSaldoContenitoreRes> {
        internal getContrattoGestioneSaldoContenitoreCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getContrattoGestioneSaldoCompartoContenitoreCompletedEventHandler(object sender, getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs e);
    public class getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs : RisultatoCompletedEventArgs<ContrattoGestioneSaldoCompartoContenitoreRes> {
        internal getContrattoGestioneSaldoCompartoContenitoreCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The Inv and DisInv operations resolve to PartiteViaggiantiInvRes and
    /// PartiteViaggiantiDisInvRes. Those classes and their item classes each declare a
    /// PropertyChanged event below.
    /// </summary>
    public delegate void getPartiteViaggiantiInvCompletedEventHandler(object sender, getPartiteViaggiantiInvCompletedEventArgs e);
    public class getPartiteViaggiantiInvCompletedEventArgs : RisultatoCompletedEventArgs<PartiteViaggiantiInvRes> {
        internal getPartiteViaggiantiInvCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The DisInv result is a separate class from the Inv one, so a handler typed for
    /// RisultatoCompletedEventArgs&lt;PartiteViaggiantiInvRes&gt; will not bind here.
    /// </summary>
    public delegate void getPartiteViaggiantiDisInvCompletedEventHandler(object sender, getPartiteViaggiantiDisInvCompletedEventArgs e);
    public class getPartiteViaggiantiDisInvCompletedEventArgs : RisultatoCompletedEventArgs<PartiteViaggiantiDisInvRes> {
        internal getPartiteViaggiantiDisInvCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    /// <summary>
    /// The unsuffixed PartiteViaggianti operation resolves to PartiteViaggiantiRes, a third class
    /// distinct from both the Inv and DisInv responses. It is not among the PropertyChanged classes
    /// declared here.
    /// </summary>
    public delegate void getPartiteViaggiantiCompletedEventHandler(object sender, getPartiteViaggiantiCompletedEventArgs e);
    public class getPartiteViaggiantiCompletedEventArgs : RisultatoCompletedEventArgs<PartiteViaggiantiRes> {
        internal getPartiteViaggiantiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoContoCorrenteServiziRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoDossierTitoliSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaBeneficiarioRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaIntestatarioRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFCertaPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFGPatrimoniSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFPPensioneCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFPPensioneSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFinancialAgeCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFinancialAgeSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoPensioneVersAnnoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoFondoSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneCaratteristicheContenitoreRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoCompartoContenitoreRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoCompartoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoContenitoreRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoGestioneSaldoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedPremiRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoIndexLinkedPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFPremiRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPPFPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaPremiRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoPolizzaVivaPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoProtezioneCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoProtezioneCoperturaRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiConTmdRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoSintesiperClienteFASE1Res { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCPremiRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCCPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraCaratteristicheRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraIntestatarioRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraMovimentoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraPremiRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ContrattoVitazzurraPrestazioneRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IndirizzoRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatariRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioFinancialAgeRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioIndexLinkedRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioPPFRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioPolizzaVivaRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class IntestatarioVitazzurraCCRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class ListaContrattiperClienteRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://WsGp.eltara.it/1.0")]
    public partial class SiaRIDRes { public InfoServer info { get; set; } }
    
    public partial class ChiaveCliente {
        
        /// <summary>
        /// A field-like event, so code outside ChiaveCliente can only add or remove handlers, never
        /// invoke it or clear it. While subscribed, each handler's target is kept reachable by this
        /// object.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so only this class and derived types can raise the event. The sender passed
        /// to handlers is always this object, and propertyName is forwarded unchanged, null
        /// included.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The null-conditional call reads the delegate once. With no subscribers nothing
            // happens, and the PropertyChangedEventArgs is not even allocated. A handler removed
            // on another thread between the check and the call cannot cause a
            // NullReferenceException.
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class InfoClient {
        
        /// <summary>
        /// Same event pattern as ChiaveCliente: handlers run synchronously, in the order added, on
        /// the thread that calls RaisePropertyChanged.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// An exception thrown by a handler propagates out of this method to its caller, and
        /// handlers added after the failing one are not run for that notification.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoSintesiperClienteRes {
        
        /// <summary>
        /// The container response of SintesiperCliente has its own event, separate from that of
        /// each ContrattoSintesiperCliente item declared next.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raising here notifies only subscribers of this response object, never subscribers of the
        /// item objects it holds.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoSintesiperCliente {
        
        /// <summary>
        /// The per-item event of ContrattoSintesiperCliente. A subscriber must attach to each item
        /// object it wants to observe.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// A new PropertyChangedEventArgs is created for every raise that has subscribers. Nothing
        /// here caches args per property name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiInvRes {
        
        /// <summary>
        /// The Inv container response raises its own notifications, independent of the
        /// PartiteViaggiantiInv items below.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same raise logic: with no handlers attached it returns without allocating; otherwise
        /// every handler receives this object and the given name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiInv {
        
        /// <summary>
        /// The item class for the Inv operation has a separate event, so a handler on the container
        /// sees nothing from an item.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected raise: outside code that needs a notification must go through members of this
        /// class or a derived type.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiDisInvRes {
        
        /// <summary>
        /// The DisInv container response mirrors the Inv one with its own independent event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passing null or an empty string forwards it as is. The code does not check the name
        /// against real properties, so a misspelled name still reaches handlers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class PartiteViaggiantiDisInv {
        
        /// <summary>
        /// The item class for DisInv declares its own event, separate from the one on the DisInv
        /// container.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Handlers are invoked synchronously, so a slow handler delays the caller of this method.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoUnitLinkedSaldoRes {
        
        /// <summary>
        /// The UnitLinkedSaldo response has its own event, matching the getContrattoUnitLinkedSaldo
        /// args whose Result is this type.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Reads the event delegate once per call, so handlers added or removed during a raise take
        /// effect only from the next raise.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoUnitLinkedSaldo {
        
        /// <summary>
        /// The item type ContrattoUnitLinkedSaldo notifies separately from its container response.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The sender is always this item, so one handler shared across many items can tell them
        /// apart by the sender argument.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoContoCorrenteSaldoRes {
        
        /// <summary>
        /// The ContoCorrenteSaldo response, which getContrattoContoCorrenteSaldo returns as Result,
        /// declares its own change event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no subscribers this method does nothing and allocates nothing, because the
        /// null-conditional operator skips evaluating the argument.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ContrattoContoCorrenteSaldo {
        
        /// <summary>
        /// The ContrattoContoCorrenteSaldo item declares its own event, independent of the response
        /// container above.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// An exception from a handler escapes to the caller of this method and skips any later
        /// handlers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ClienteRes {
        
        /// <summary>
        /// ClienteRes does not appear as a Result type of any delegate here, but it has the same
        /// event pattern.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Forwards propertyName unchanged and passes this object as sender, like every other raise
        /// method here.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class Cliente {
        
        /// <summary>
        /// The Cliente class follows the same event pattern. Subscribing keeps the handler's target
        /// reachable for as long as this object lives.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Handlers run in the order they were added, on the calling thread. An unsubscribed
            // event leaves this call as a no-op.
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
