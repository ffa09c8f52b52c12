// Types that the RicercaCliente proxy names and that its files do not hold: delegates and event
// args of its 6 operations, the responses and filters of the operations that the staging batch
// does not call, Errore, PropertyChanged of the data classes.
namespace PelriNix.WsRicCli {
    
    /// <summary>
    /// Shared base of the argument classes below. It keeps the raw object array that the
    /// asynchronous call produced and returns its first entry typed as T, so each operation needs
    /// only a one-line subclass that names its response type. getListaClienti and
    /// getListaClientiPerProfilazione both close it over ListaClienteRes, so their results have the
    /// same shape.
    /// </summary>
    public class RisultatoCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The values the call returned. Result is the only member shown that reads this array, and
        /// it reads only index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can build these arguments. The base class
        /// AsyncCompletedEventArgs keeps exception, cancelled and userState and exposes them as
        /// Error, Cancelled and UserState.
        /// </summary>
        internal RisultatoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public T Result {
            get {
                // Throws before the array is touched when the call failed or was cancelled. It
                // throws a TargetInvocationException that wraps Error, or an
                // InvalidOperationException when Cancelled is set. A handler must check Error and
                // Cancelled first, or be ready to catch.
                this.RaiseExceptionIfNecessary();
                // A null first entry gives null for a reference type T. An entry of any other type
                // throws InvalidCastException.
                return ((T)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Each pair below has two parts. One is a delegate that takes the sender and its own args
    /// class. The other is an args class that passes its four arguments unchanged to the generic
    /// base, so e.Result comes back typed as the response named in the base. For example,
    /// getListaClientiperRFACompletedEventArgs gives a ListaClienteRFARes.
    /// </summary>
    public delegate void getListaClientiCompletedEventHandler(object sender, getListaClientiCompletedEventArgs e);
    public class getListaClientiCompletedEventArgs : RisultatoCompletedEventArgs<ListaClienteRes> {
        internal getListaClientiCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getListaClienteSempliceCompletedEventHandler(object sender, getListaClienteSempliceCompletedEventArgs e);
    public class getListaClienteSempliceCompletedEventArgs : RisultatoCompletedEventArgs<ListaClienteSempliceRes> {
        internal getListaClienteSempliceCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getListaClienteSemplice_TeamEltaraCompletedEventHandler(object sender, getListaClienteSemplice_TeamEltaraCompletedEventArgs e);
    public class getListaClienteSemplice_TeamEltaraCompletedEventArgs : RisultatoCompletedEventArgs<ListaClienteSemplice_TeamEltaraRes> {
        internal getListaClienteSemplice_TeamEltaraCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getListaClientiPerProfilazioneCompletedEventHandler(object sender, getListaClientiPerProfilazioneCompletedEventArgs e);
    public class getListaClientiPerProfilazioneCompletedEventArgs : RisultatoCompletedEventArgs<ListaClienteRes> {
        internal getListaClientiPerProfilazioneCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getListaClientiperRFACompletedEventHandler(object sender, getListaClientiperRFACompletedEventArgs e);
    public class getListaClientiperRFACompletedEventArgs : RisultatoCompletedEventArgs<ListaClienteRFARes> {
        internal getListaClientiperRFACompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public delegate void getListaClientiPersonalizzataCompletedEventHandler(object sender, getListaClientiPersonalizzataCompletedEventArgs e);
    public class getListaClientiPersonalizzataCompletedEventArgs : RisultatoCompletedEventArgs<ListaClientePersonalizzataRes> {
        internal getListaClientiPersonalizzataCompletedEventArgs(object[] r, System.Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteSempliceRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteSemplice_TeamEltaraRes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteRFARes { public InfoServer info { get; set; } }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class FiltroBaseRicercaCliente {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class FiltroRicercaClientePersonalizzata {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class Errore {
        
        /// <summary>
        /// XmlSerializer maps each public property here to an element of the same name, so renaming
        /// a property changes which element the response must carry. An int whose element is
        /// missing from the XML stays 0.
        /// </summary>
        public int codiceErrore { get; set; }
        
        public int livelloDiSeverita { get; set; }
        
        public string messaggioPerUtenteFinale { get; set; }
        
        public string descrizioneInterna { get; set; }
        
        public string stackTrace { get; set; }
        
        public string codiceRete { get; set; }
    }
    
    public partial class ChiaveCliente {
        
        /// <summary>
        /// Nothing shown raises this event. Handlers run synchronously, in order of subscription,
        /// on whatever thread calls RaisePropertyChanged.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no subscribers, the ?. makes the call a no-op. The name is passed through
        /// unchecked; by the PropertyChangedEventArgs convention, a null or empty name means every
        /// property changed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class InfoClient {
        
        /// <summary>
        /// Same event and raiser as in ChiaveCliente.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ListaClienteRes {
        
        /// <summary>
        /// Each class keeps its own subscriber list. A handler attached to one object is told
        /// nothing about changes in another, even one it holds.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ListaCliente {
        
        /// <summary>
        /// Same pattern again, with its own subscriber list.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
