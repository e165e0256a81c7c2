namespace JalriZo.WebService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LORDEROServiceSoap", Namespace="http://www.lordero.ca/")]
    public partial class LORDEROService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public LORDEROService() {
            this.Url = SharedMethods.GetServiceUrl(null);
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/SendCommision", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int SendCommision(Request req, Comissioninfo info) {
            object[] results = this.Invoke("SendCommision", new object[] {req, info});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/PhoneSoft", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CommResponse PhoneSoft(Request req, string imei) {
            object[] results = this.Invoke("PhoneSoft", new object[] {req, imei});
            return ((CommResponse)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/RequestYards", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Yard[] RequestYards(Request req) {
            object[] results = this.Invoke("RequestYards", new object[] {req});
            return ((Yard[])(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetVehicleList", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Vehicle[] GetVehicleList(Request req, string yard) {
            object[] results = this.Invoke("GetVehicleList", new object[] {req, yard});
            return ((Vehicle[])(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetCustomerSettings", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CustomerSettings GetCustomerSettings(Request req, int handcode, string imei) {
            object[] results = this.Invoke("GetCustomerSettings", new object[] {req, handcode, imei});
            return ((CustomerSettings)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetDeviceInfo", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DeviceInfo GetDeviceInfo(Request req, int devId) {
            object[] results = this.Invoke("GetDeviceInfo", new object[] {req, devId});
            return ((DeviceInfo)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/SendEvent", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Response SendEvent(Request req, evntRecord record) {
            object[] results = this.Invoke("SendEvent", new object[] {req, record});
            return ((Response)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/SendHosEvent", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Response SendHosEvent(Request req, HosEvent record) {
            object[] results = this.Invoke("SendHosEvent", new object[] {req, record});
            return ((Response)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetDriverEvents", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DriverEventInfo GetDriverEvents(Request req, string unitNum) {
            object[] results = this.Invoke("GetDriverEvents", new object[] {req, unitNum});
            return ((DriverEventInfo)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetRouteList", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Route[] GetRouteList(Request req) {
            object[] results = this.Invoke("GetRouteList", new object[] {req});
            return ((Route[])(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/GetRoute", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Route GetRoute(Request req, string name, int id) {
            object[] results = this.Invoke("GetRoute", new object[] {req, name, id});
            return ((Route)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/UpdateDispatch", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DispatchStatus UpdateDispatch(Request req, DispatchStatus status) {
            object[] results = this.Invoke("UpdateDispatch", new object[] {req, status});
            return ((DispatchStatus)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://www.lordero.ca/SendPatrol511", RequestNamespace="http://www.lordero.ca/", ResponseNamespace="http://www.lordero.ca/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int SendPatrol511(Request req, TPatrol511 report, decimal lat, decimal lon) {
            object[] results = this.Invoke("SendPatrol511", new object[] {req, report, lat, lon});
            return ((int)(results[0]));
        }
    }
}
