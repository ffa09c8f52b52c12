namespace MonitoraggioMovimentazione_WS.MonitMovimentazione_WS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MonitoraggioMovimentazioneSoap", Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
    public class MonitoraggioMovimentazione : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getContrattoFondoMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoDossierTitoliMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoDossierTitoliPCTMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoGestioneMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoFinancialAgeMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoFCertaMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoFondoPensioneMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoFPPensioneMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoVitazzurraMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoVitazzurraCCMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoPolizzaVivaMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoPPFMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoIndexLinkedMovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoGestioneMovimentoMonContenitoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoASU1MovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getContrattoASU2MovimentoMonOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVarPtfCliOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MonitoraggioMovimentazione() {
            this.Url = global::MonitoraggioMovimentazione_WS.Properties.Settings.Default.MonitoraggioMovimentazione_WS_MonitMovimentazione_WS_MonitoraggioMovimentazione;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event getContrattoFondoMovimentoMonCompletedEventHandler getContrattoFondoMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoDossierTitoliMovimentoMonCompletedEventHandler getContrattoDossierTitoliMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoDossierTitoliPCTMovimentoMonCompletedEventHandler getContrattoDossierTitoliPCTMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoGestioneMovimentoMonCompletedEventHandler getContrattoGestioneMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoFinancialAgeMovimentoMonCompletedEventHandler getContrattoFinancialAgeMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoFCertaMovimentoMonCompletedEventHandler getContrattoFCertaMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoFondoPensioneMovimentoMonCompletedEventHandler getContrattoFondoPensioneMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoFPPensioneMovimentoMonCompletedEventHandler getContrattoFPPensioneMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoVitazzurraMovimentoMonCompletedEventHandler getContrattoVitazzurraMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoVitazzurraCCMovimentoMonCompletedEventHandler getContrattoVitazzurraCCMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoPolizzaVivaMovimentoMonCompletedEventHandler getContrattoPolizzaVivaMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoPPFMovimentoMonCompletedEventHandler getContrattoPPFMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoIndexLinkedMovimentoMonCompletedEventHandler getContrattoIndexLinkedMovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoGestioneMovimentoMonContenitoreCompletedEventHandler getContrattoGestioneMovimentoMonContenitoreCompleted;
        
        /// <remarks/>
        public event getContrattoASU1MovimentoMonCompletedEventHandler getContrattoASU1MovimentoMonCompleted;
        
        /// <remarks/>
        public event getContrattoASU2MovimentoMonCompletedEventHandler getContrattoASU2MovimentoMonCompleted;
        
        /// <remarks/>
        public event getVarPtfCliCompletedEventHandler getVarPtfCliCompleted;

        #region Methods


		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoFondoMovimento" +
			"Mon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoFondoMovimentoRes getContrattoFondoMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codicesottoProdotto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoFondoMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codicesottoProdotto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoFondoMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoFondoMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codicesottoProdotto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoFondoMovimentoMonAsync(chiaveCliente, codiceContratto, codicesottoProdotto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoFondoMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codicesottoProdotto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoFondoMovimentoMonOperationCompleted == null)) {
				this.getContrattoFondoMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoFondoMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codicesottoProdotto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoFondoMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoFondoMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoFondoMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoFondoMovimentoMonCompleted(this, new getContrattoFondoMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoDossierTitoliMo" +
			"vimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoDossierTitoliMovimentoRes getContrattoDossierTitoliMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string custodiaGaranzia, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string rubricato, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceInterno, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoDossierTitoliMovimentoMon", new object[] {
						chiaveCliente,
						conto,
						custodiaGaranzia,
						rubricato,
						codiceInterno,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoDossierTitoliMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoDossierTitoliMovimentoMonAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string rubricato, string codiceInterno, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoDossierTitoliMovimentoMonAsync(chiaveCliente, conto, custodiaGaranzia, rubricato, codiceInterno, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoDossierTitoliMovimentoMonAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string rubricato, string codiceInterno, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoDossierTitoliMovimentoMonOperationCompleted == null)) {
				this.getContrattoDossierTitoliMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoDossierTitoliMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoDossierTitoliMovimentoMon", new object[] {
						chiaveCliente,
						conto,
						custodiaGaranzia,
						rubricato,
						codiceInterno,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoDossierTitoliMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoDossierTitoliMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoDossierTitoliMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoDossierTitoliMovimentoMonCompleted(this, new getContrattoDossierTitoliMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoDossierTitoliPC" +
			"TMovimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoDossierTitoliPCTMovimentoRes getContrattoDossierTitoliPCTMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string conto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string custodiaGaranzia, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string rubricato, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceInterno, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string pctKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoDossierTitoliPCTMovimentoMon", new object[] {
						chiaveCliente,
						conto,
						custodiaGaranzia,
						rubricato,
						codiceInterno,
						pctKey,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoDossierTitoliPCTMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoDossierTitoliPCTMovimentoMonAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string rubricato, string codiceInterno, string pctKey, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoDossierTitoliPCTMovimentoMonAsync(chiaveCliente, conto, custodiaGaranzia, rubricato, codiceInterno, pctKey, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoDossierTitoliPCTMovimentoMonAsync(ChiaveCliente chiaveCliente, string conto, string custodiaGaranzia, string rubricato, string codiceInterno, string pctKey, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoDossierTitoliPCTMovimentoMonOperationCompleted == null)) {
				this.getContrattoDossierTitoliPCTMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoDossierTitoliPCTMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoDossierTitoliPCTMovimentoMon", new object[] {
						chiaveCliente,
						conto,
						custodiaGaranzia,
						rubricato,
						codiceInterno,
						pctKey,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoDossierTitoliPCTMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoDossierTitoliPCTMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoDossierTitoliPCTMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoDossierTitoliPCTMovimentoMonCompleted(this, new getContrattoDossierTitoliPCTMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoGestioneMovim" +
			"entoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoGestioneMovimentoRes getContrattoGestioneMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoGestioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoGestioneMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoGestioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoGestioneMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoGestioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoGestioneMovimentoMonOperationCompleted == null)) {
				this.getContrattoGestioneMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoGestioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoGestioneMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoGestioneMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoGestioneMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoGestioneMovimentoMonCompleted(this, new getContrattoGestioneMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoFinancialAgeMo" +
			"vimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoFinancialAgeMovimentoRes getContrattoFinancialAgeMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string IncludiConversioni, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoFinancialAgeMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient});
			return ((ContrattoFinancialAgeMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoFinancialAgeMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient) {
			this.getContrattoFinancialAgeMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, IncludiConversioni, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoFinancialAgeMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient, object userState) {
			if ((this.getContrattoFinancialAgeMovimentoMonOperationCompleted == null)) {
				this.getContrattoFinancialAgeMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFinancialAgeMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoFinancialAgeMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient}, this.getContrattoFinancialAgeMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoFinancialAgeMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoFinancialAgeMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoFinancialAgeMovimentoMonCompleted(this, new getContrattoFinancialAgeMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoFCertaMovimento" +
			"Mon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoFCertaMovimentoRes getContrattoFCertaMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoFCertaMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoFCertaMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoFCertaMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoFCertaMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoFCertaMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoFCertaMovimentoMonOperationCompleted == null)) {
				this.getContrattoFCertaMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFCertaMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoFCertaMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoFCertaMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoFCertaMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoFCertaMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoFCertaMovimentoMonCompleted(this, new getContrattoFCertaMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoFondoPensioneMo" +
			"vimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoFondoPensioneMovimentoRes getContrattoFondoPensioneMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoFondoPensioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoFondoPensioneMovimentoRes)(results[0]));
		}
		
		/// <remarks/>
		public void getContrattoFondoPensioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoFondoPensioneMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoFondoPensioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoFondoPensioneMovimentoMonOperationCompleted == null)) {
				this.getContrattoFondoPensioneMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFondoPensioneMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoFondoPensioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoFondoPensioneMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoFondoPensioneMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoFondoPensioneMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoFondoPensioneMovimentoMonCompleted(this, new getContrattoFondoPensioneMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoFPPensione" +
			"MovimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoFPPensioneMovimentoRes getContrattoFPPensioneMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoFPPensioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoFPPensioneMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoFPPensioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoFPPensioneMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoFPPensioneMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoFPPensioneMovimentoMonOperationCompleted == null)) {
				this.getContrattoFPPensioneMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoFPPensioneMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoFPPensioneMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoFPPensioneMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoFPPensioneMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoFPPensioneMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoFPPensioneMovimentoMonCompleted(this, new getContrattoFPPensioneMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoVitazzurraMov" +
			"imentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoVitazzurraMovimentoRes getContrattoVitazzurraMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoVitazzurraMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoVitazzurraMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoVitazzurraMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoVitazzurraMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoVitazzurraMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoVitazzurraMovimentoMonOperationCompleted == null)) {
				this.getContrattoVitazzurraMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoVitazzurraMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoVitazzurraMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoVitazzurraMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoVitazzurraMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoVitazzurraMovimentoMonCompleted(this, new getContrattoVitazzurraMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoVitazzurraCCMov" +
			"imentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoVitazzurraCCMovimentoRes getContrattoVitazzurraCCMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoVitazzurraCCMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoVitazzurraCCMovimentoRes)(results[0]));
		}
		
		/// <remarks/>
		public void getContrattoVitazzurraCCMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoVitazzurraCCMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoVitazzurraCCMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoVitazzurraCCMovimentoMonOperationCompleted == null)) {
				this.getContrattoVitazzurraCCMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoVitazzurraCCMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoVitazzurraCCMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoVitazzurraCCMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoVitazzurraCCMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoVitazzurraCCMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoVitazzurraCCMovimentoMonCompleted(this, new getContrattoVitazzurraCCMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoPolizzaViva" +
			"MovimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoPolizzaVivaMovimentoRes getContrattoPolizzaVivaMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoPolizzaVivaMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoPolizzaVivaMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoPolizzaVivaMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoPolizzaVivaMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoPolizzaVivaMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoPolizzaVivaMovimentoMonOperationCompleted == null)) {
				this.getContrattoPolizzaVivaMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPolizzaVivaMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoPolizzaVivaMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoPolizzaVivaMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoPolizzaVivaMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoPolizzaVivaMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoPolizzaVivaMovimentoMonCompleted(this, new getContrattoPolizzaVivaMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoPPFMovimento" +
			"Mon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoPPFMovimentoRes getContrattoPPFMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoPPFMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoPPFMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoPPFMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoPPFMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoPPFMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoPPFMovimentoMonOperationCompleted == null)) {
				this.getContrattoPPFMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoPPFMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoPPFMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoPPFMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoPPFMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoPPFMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoPPFMovimentoMonCompleted(this, new getContrattoPPFMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoIndexLinkedM" +
			"ovimentoMon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoIndexLinkedMovimentoRes getContrattoIndexLinkedMovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoIndexLinkedMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient});
			return ((ContrattoIndexLinkedMovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoIndexLinkedMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient) {
			this.getContrattoIndexLinkedMovimentoMonAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoIndexLinkedMovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, InfoClient infoClient, object userState) {
			if ((this.getContrattoIndexLinkedMovimentoMonOperationCompleted == null)) {
				this.getContrattoIndexLinkedMovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoIndexLinkedMovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoIndexLinkedMovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						infoClient}, this.getContrattoIndexLinkedMovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoIndexLinkedMovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoIndexLinkedMovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoIndexLinkedMovimentoMonCompleted(this, new getContrattoIndexLinkedMovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoGestioneMov" +
			"imentoMonContenitore", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoGestioneMovimentoContenitoreRes getContrattoGestioneMovimentoMonContenitore([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceLinea, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoGestioneMovimentoMonContenitore", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						codiceLinea,
						infoClient});
			return ((ContrattoGestioneMovimentoContenitoreRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoGestioneMovimentoMonContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, string codiceLinea, InfoClient infoClient) {
			this.getContrattoGestioneMovimentoMonContenitoreAsync(chiaveCliente, codiceContratto, DataDal, DataAl, ApportoPrelievo, codiceLinea, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoGestioneMovimentoMonContenitoreAsync(ChiaveCliente chiaveCliente, string codiceContratto, string DataDal, string DataAl, string ApportoPrelievo, string codiceLinea, InfoClient infoClient, object userState) {
			if ((this.getContrattoGestioneMovimentoMonContenitoreOperationCompleted == null)) {
				this.getContrattoGestioneMovimentoMonContenitoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoGestioneMovimentoMonContenitoreOperationCompleted);
			}
			this.InvokeAsync("getContrattoGestioneMovimentoMonContenitore", new object[] {
						chiaveCliente,
						codiceContratto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						codiceLinea,
						infoClient}, this.getContrattoGestioneMovimentoMonContenitoreOperationCompleted, userState);
		}
		
		private void OngetContrattoGestioneMovimentoMonContenitoreOperationCompleted(object arg) {
			if ((this.getContrattoGestioneMovimentoMonContenitoreCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoGestioneMovimentoMonContenitoreCompleted(this, new getContrattoGestioneMovimentoMonContenitoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoASU1Movimento" +
			"Mon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoASU1MovimentoRes getContrattoASU1MovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceSottoProdotto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string IncludiConversioni, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoASU1MovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codiceSottoProdotto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient});
			return ((ContrattoASU1MovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoASU1MovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceSottoProdotto, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient) {
			this.getContrattoASU1MovimentoMonAsync(chiaveCliente, codiceContratto, codiceSottoProdotto, DataDal, DataAl, ApportoPrelievo, IncludiConversioni, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoASU1MovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceSottoProdotto, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient, object userState) {
			if ((this.getContrattoASU1MovimentoMonOperationCompleted == null)) {
				this.getContrattoASU1MovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoASU1MovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoASU1MovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codiceSottoProdotto,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient}, this.getContrattoASU1MovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoASU1MovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoASU1MovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoASU1MovimentoMonCompleted(this, new getContrattoASU1MovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getContrattoASU2Movimento" +
			"Mon", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public ContrattoASU2MovimentoRes getContrattoASU2MovimentoMon([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceContratto, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string codiceIsin, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string DataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string ApportoPrelievo, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string IncludiConversioni, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
			object[] results = this.Invoke("getContrattoASU2MovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codiceIsin,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient});
			return ((ContrattoASU2MovimentoRes)(results[0]));
		}

		/// <remarks/>
		public void getContrattoASU2MovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceIsin, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient) {
			this.getContrattoASU2MovimentoMonAsync(chiaveCliente, codiceContratto, codiceIsin, DataDal, DataAl, ApportoPrelievo, IncludiConversioni, infoClient, null);
		}
		
		/// <remarks/>
		public void getContrattoASU2MovimentoMonAsync(ChiaveCliente chiaveCliente, string codiceContratto, string codiceIsin, string DataDal, string DataAl, string ApportoPrelievo, string IncludiConversioni, InfoClient infoClient, object userState) {
			if ((this.getContrattoASU2MovimentoMonOperationCompleted == null)) {
				this.getContrattoASU2MovimentoMonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContrattoASU2MovimentoMonOperationCompleted);
			}
			this.InvokeAsync("getContrattoASU2MovimentoMon", new object[] {
						chiaveCliente,
						codiceContratto,
						codiceIsin,
						DataDal,
						DataAl,
						ApportoPrelievo,
						IncludiConversioni,
						infoClient}, this.getContrattoASU2MovimentoMonOperationCompleted, userState);
		}
		
		private void OngetContrattoASU2MovimentoMonOperationCompleted(object arg) {
			if ((this.getContrattoASU2MovimentoMonCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getContrattoASU2MovimentoMonCompleted(this, new getContrattoASU2MovimentoMonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/WSNAC/MonitoraggioMovimentazione/getVarPtfCli", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")]
		public VarPtfCliRes getVarPtfCli([System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] ChiaveCliente chiaveCliente, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string dataDal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] string dataAl, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://service.example/WSNAC/MonitoraggioMovimentazione")] InfoClient infoClient) {
            object[] results = this.Invoke("getVarPtfCli", new object[] {
                        chiaveCliente,
                        dataDal,
                        dataAl,
                        infoClient});
            return ((VarPtfCliRes)(results[0]));
        }

        /// <remarks/>
        public void getVarPtfCliAsync(ChiaveCliente chiaveCliente, string dataDal, string dataAl, InfoClient infoClient)
        {
            this.getVarPtfCliAsync(chiaveCliente, dataDal, dataAl, infoClient, null);
        }

        /// <remarks/>
        public void getVarPtfCliAsync(ChiaveCliente chiaveCliente, string dataDal, string dataAl, InfoClient infoClient, object userState) {
			if ((this.getVarPtfCliOperationCompleted == null)) {
				this.getVarPtfCliOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVarPtfCliOperationCompleted);
			}
			this.InvokeAsync("getVarPtfCli", new object[] {
						chiaveCliente,
						dataDal,
						dataAl,
						infoClient}, this.getVarPtfCliOperationCompleted, userState);
		}
		
		private void OngetVarPtfCliOperationCompleted(object arg) {
			if ((this.getVarPtfCliCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getVarPtfCliCompleted(this, new getVarPtfCliCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        #endregion
    }
}
