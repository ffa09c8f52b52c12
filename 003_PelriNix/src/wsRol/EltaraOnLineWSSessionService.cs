namespace PelriNix.wsRol {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EltaraOnLineWSSessionSoapBinding", Namespace="http://bancaeltara.it/EltaraOnLineWSSession")]
    public class EltaraOnLineWSSessionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public EltaraOnLineWSSessionService() {
            this.Url = global::PelriNix.Properties.Settings.Default.PelriNix_wsRol_EltaraOnLineWSSessionService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bancaeltara.it/EltaraOnLineWSSession/getDatiRol", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/EltaraOnLineWSSession")]
        public string getDatiRol([System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/EltaraOnLineWSSession")] string codiceFiscale, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/EltaraOnLineWSSession")] string codiceRete, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://bancaeltara.it/EltaraOnLineWSSession")] string codiceContratto) {
            object[] results = this.Invoke("getDatiRol", new object[] {
                        codiceFiscale,
                        codiceRete,
                        codiceContratto});
            return ((string)(results[0]));
        }
    }
}
