#pragma warning disable 1591

using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;


/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="TestwebseviceSoap", Namespace="http://tempuri.org/")]
public class Testwebsevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public Testwebsevice(string url) {
        this.Url = url;
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/run", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string run(string message) {
        // The message goes out as the single wrapped argument, and the first result is cast to
        // string.
        object[] results = Invoke("run", new object[] {
                    message});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult Beginrun(string message, System.AsyncCallback callback, object asyncState) {
        return BeginInvoke("run", new object[] {
                    message}, callback, asyncState);
    }
    
    /// <remarks/>
    public string Endrun(System.IAsyncResult asyncResult) {
        // This must receive the IAsyncResult returned by Beginrun, and its result is read the same
        // way as in run.
        object[] results = EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
}

#pragma warning restore 1591
