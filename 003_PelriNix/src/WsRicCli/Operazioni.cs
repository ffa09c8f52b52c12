// Types that the RicercaCliente proxy names and that its files do not hold: delegates and event
// args of its 6 operations, the responses and filters of the operations that the staging batch
// does not call, Errore, PropertyChanged of the data classes.
namespace PelriNix.WsRicCli {
    
    public delegate void getListaClientiCompletedEventHandler(object sender, getListaClientiCompletedEventArgs e);
    
    public partial class getListaClientiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClientiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClienteRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClienteRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaClienteSempliceCompletedEventHandler(object sender, getListaClienteSempliceCompletedEventArgs e);
    
    public partial class getListaClienteSempliceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClienteSempliceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClienteSempliceRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClienteSempliceRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaClienteSemplice_TeamEltaraCompletedEventHandler(object sender, getListaClienteSemplice_TeamEltaraCompletedEventArgs e);
    
    public partial class getListaClienteSemplice_TeamEltaraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClienteSemplice_TeamEltaraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClienteSemplice_TeamEltaraRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClienteSemplice_TeamEltaraRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaClientiPerProfilazioneCompletedEventHandler(object sender, getListaClientiPerProfilazioneCompletedEventArgs e);
    
    public partial class getListaClientiPerProfilazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClientiPerProfilazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClienteRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClienteRes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaClientiperRFACompletedEventHandler(object sender, getListaClientiperRFACompletedEventArgs e);
    
    public partial class getListaClientiperRFACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClientiperRFACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClienteRFARes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClienteRFARes)(this.results[0]));
            }
        }
    }
    
    public delegate void getListaClientiPersonalizzataCompletedEventHandler(object sender, getListaClientiPersonalizzataCompletedEventArgs e);
    
    public partial class getListaClientiPersonalizzataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getListaClientiPersonalizzataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaClientePersonalizzataRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaClientePersonalizzataRes)(this.results[0]));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteSempliceRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteSemplice_TeamEltaraRes {
        
        public InfoServer info { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bancaeltara.it/WSNAC/RicercaCliente")]
    public partial class ListaClienteRFARes {
        
        public InfoServer info { get; set; }
    }
    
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
        
        public int codiceErrore { get; set; }
        
        public int livelloDiSeverita { get; set; }
        
        public string messaggioPerUtenteFinale { get; set; }
        
        public string descrizioneInterna { get; set; }
        
        public string stackTrace { get; set; }
        
        public string codiceRete { get; set; }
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
    
    public partial class ListaClienteRes {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    public partial class ListaCliente {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
