#pragma warning disable 1591

namespace TORDEREL.IXVORO.Contracts {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over every method of the client.
    /// DesignerCategory("code") keeps the IDE from opening the class in a designer view. The
    /// binding attribute names the SOAP binding and namespace that each operation's attributes
    /// below refer to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IbwWSServiceImpSoapBinding", Namespace="http://xml.torderel.de/ibwws2/v01/IXVORO")]
    public class IbwWSServiceImpService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The constructor only sets the endpoint; timeouts, credentials and proxy keep the
        /// inherited defaults.
        /// </summary>
        public IbwWSServiceImpService() {
            // This is a fixed default endpoint. Every Invoke and BeginInvoke reads Url at call
            // time, so a caller that targets another server must assign Url after construction and
            // before the first call.
            this.Url = "http://localhost:9081/ibwWS2/services/IbwWSServiceImp";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("execute", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("executeReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] execute([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int funktion, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] @params) {
            // Invoke finds the method's serialization metadata through this name string, so the
            // string must stay equal to the C# method name. The argument array must list values in
            // parameter order. The call blocks until the reply arrives. A SOAP fault surfaces as a
            // SoapException and a transport failure as a WebException.
            object[] results = this.Invoke("execute", new object[] {
                        funktion,
                        @params});
            // results[0] holds the deserialized executeReturn array. It is null when the server
            // answers with a nil element, so callers must check before iterating.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns an IAsyncResult at once. If a
        /// callback is given, it may run on a worker thread, so a Windows Forms caller must marshal
        /// back to the UI thread before touching controls.
        /// </summary>
        public System.IAsyncResult Beginexecute(int funktion, string[] @params, System.AsyncCallback callback, object asyncState) {
            // The operation name again selects the metadata of the blocking execute method, so
            // both methods always serialize identically.
            return this.BeginInvoke("execute", new object[] {
                        funktion,
                        @params}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from Beginexecute. If the call has not finished, it blocks until
        /// it does.
        /// </summary>
        public string[] Endexecute(System.IAsyncResult asyncResult) {
            // Faults and transport errors from the asynchronous call are rethrown here, not in the
            // Begin method. Each Begin must therefore be matched by exactly one End call to
            // observe them.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments, so the request is an empty wrapper element. The server alone decides
        /// which records come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getBelegMandanten", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getBelegMandantenReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOBelegMandant[] getBelegMandanten() {
            // The empty array matches the empty parameter list. Its length must equal the number
            // of parameters the method declares.
            object[] results = this.Invoke("getBelegMandanten", new object[0]);
            // Each array element is a TOBelegMandant filled field by field. The whole array is
            // null if the server sends nil.
            return ((TOBelegMandant[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getBelegMandanten, with only the callback and state arguments.
        /// </summary>
        public System.IAsyncResult BegingetBelegMandanten(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBelegMandanten", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching BegingetBelegMandanten call completes and rethrows its errors.
        /// </summary>
        public TOBelegMandant[] EndgetBelegMandanten(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOBelegMandant[])(results[0]));
        }
        
        /// <summary>
        /// berater and mandant are marked IsNullable, so passing null sends an explicit nil element
        /// rather than omitting it. The guids array follows the same null-versus-empty rule as the
        /// other array parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getBeleg", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getBelegReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOWSBeleg[] getBeleg([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guids) {
            // The three values are passed in parameter order; swapping berater and mandant here
            // would swap their element contents on the wire.
            object[] results = this.Invoke("getBeleg", new object[] {
                        berater,
                        mandant,
                        guids});
            // The result may be null when the server answers with nil.
            return ((TOWSBeleg[])(results[0]));
        }
        
        /// <summary>
        /// Sends the same three arguments as getBeleg without blocking.
        /// </summary>
        public System.IAsyncResult BegingetBeleg(string berater, string mandant, string[] guids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBeleg", new object[] {
                        berater,
                        mandant,
                        guids}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error of the asynchronous getBeleg call here.
        /// </summary>
        public TOWSBeleg[] EndgetBeleg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOWSBeleg[])(results[0]));
        }
        
        /// <summary>
        /// Takes the same two arguments as getTOBelegTypen but answers with plain strings instead
        /// of TOBelegtyp records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getBelegTypen", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getBelegTypenReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] getBelegTypen([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant) {
            // The argument order must match the declared parameters, berater first.
            object[] results = this.Invoke("getBelegTypen", new object[] {
                        berater,
                        mandant});
            // Null on a nil answer.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous counterpart of getBelegTypen.
        /// </summary>
        public System.IAsyncResult BegingetBelegTypen(string berater, string mandant, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBelegTypen", new object[] {
                        berater,
                        mandant}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetBelegTypen and returns its string array.
        /// </summary>
        public string[] EndgetBelegTypen(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Uploads an array of TOWSBeleg records. The return element is not nullable and bool is a
        /// value type, so the method always yields true or false. A false is the server's own
        /// answer, while faults arrive as exceptions, so callers have to handle both outcomes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("setBeleg", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("setBelegReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool setBeleg([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] TOWSBeleg[] beleg) {
            // The records are serialized field by field from the array passed in, at the moment of
            // the call.
            object[] results = this.Invoke("setBeleg", new object[] {
                        berater,
                        mandant,
                        beleg});
            // Unboxes the response value to bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the upload without blocking. The beleg array is read during serialization, so
        /// changing it before the request has been written can alter what is sent.
        /// </summary>
        public System.IAsyncResult BeginsetBeleg(string berater, string mandant, TOWSBeleg[] beleg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setBeleg", new object[] {
                        berater,
                        mandant,
                        beleg}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginsetBeleg and unboxes its bool result.
        /// </summary>
        public bool EndsetBeleg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same berater, mandant and guids triple as getBeleg but answers only with
        /// strings rather than full records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getNichtvorhandeneBelegIds", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getNichtvorhandeneBelegIdsReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] getNichtvorhandeneBelegIds([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] guids) {
            // Parameter order matters here as in every other operation.
            object[] results = this.Invoke("getNichtvorhandeneBelegIds", new object[] {
                        berater,
                        mandant,
                        guids});
            // Null on a nil answer.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getNichtvorhandeneBelegIds.
        /// </summary>
        public System.IAsyncResult BegingetNichtvorhandeneBelegIds(string berater, string mandant, string[] guids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNichtvorhandeneBelegIds", new object[] {
                        berater,
                        mandant,
                        guids}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the matching Begin call and rethrows its errors.
        /// </summary>
        public string[] EndgetNichtvorhandeneBelegIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Answers with a single TOWSPruefErgebnis rather than an array. The return element is
        /// nullable, so a nil answer yields null. Each of the record's three arrays may also be
        /// null on its own, so check the record and every array before use.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("checkGebuchteBelege", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkGebuchteBelegeReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public TOWSPruefErgebnis checkGebuchteBelege([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] gebuchteGuids) {
            // The parameter here is named gebuchteGuids, so that is also the element name the
            // server receives.
            object[] results = this.Invoke("checkGebuchteBelege", new object[] {
                        berater,
                        mandant,
                        gebuchteGuids});
            // Casts the single deserialized record.
            return ((TOWSPruefErgebnis)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of checkGebuchteBelege.
        /// </summary>
        public System.IAsyncResult BegincheckGebuchteBelege(string berater, string mandant, string[] gebuchteGuids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkGebuchteBelege", new object[] {
                        berater,
                        mandant,
                        gebuchteGuids}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegincheckGebuchteBelege and returns the record or null.
        /// </summary>
        public TOWSPruefErgebnis EndcheckGebuchteBelege(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOWSPruefErgebnis)(results[0]));
        }
        
        /// <summary>
        /// Same two arguments as getBelegTypen, but each answer item is a full TOBelegtyp record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTOBelegTypen", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getTOBelegTypenReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOBelegtyp[] getTOBelegTypen([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant) {
            // berater goes first, then mandant.
            object[] results = this.Invoke("getTOBelegTypen", new object[] {
                        berater,
                        mandant});
            // Null on a nil answer.
            return ((TOBelegtyp[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getTOBelegTypen.
        /// </summary>
        public System.IAsyncResult BegingetTOBelegTypen(string berater, string mandant, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getTOBelegTypen", new object[] {
                        berater,
                        mandant}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the matching Begin call.
        /// </summary>
        public TOBelegtyp[] EndgetTOBelegTypen(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOBelegtyp[])(results[0]));
        }
        
        /// <summary>
        /// Returns the top level of a tree of TOWSAblagestruktur nodes, and each node carries its
        /// children inline. The whole tree arrives in this one response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAblageStruktur", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getAblageStrukturReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOWSAblagestruktur[] getAblageStruktur([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant) {
            // Same argument order as the other operations that take berater and mandant.
            object[] results = this.Invoke("getAblageStruktur", new object[] {
                        berater,
                        mandant});
            // Null on a nil answer.
            return ((TOWSAblagestruktur[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getAblageStruktur.
        /// </summary>
        public System.IAsyncResult BegingetAblageStruktur(string berater, string mandant, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAblageStruktur", new object[] {
                        berater,
                        mandant}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetAblageStruktur.
        /// </summary>
        public TOWSAblagestruktur[] EndgetAblageStruktur(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOWSAblagestruktur[])(results[0]));
        }
        
        /// <summary>
        /// Along with execute and checkDllVersion, this is one of three operations that take no
        /// berater or mandant. It sends an array of names and answers with an array of strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDllVersion", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getDllVersionReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] getDllVersion([System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] dllName) {
            // The array initializer wraps the whole string array as one argument, giving an object
            // array of length one. Passing dllName directly would let array covariance treat each
            // name as a separate argument, and the count would no longer match the single
            // parameter.
            object[] results = this.Invoke("getDllVersion", new object[] {
                        dllName});
            // Null on a nil answer.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// The same single-element wrapping applies to the asynchronous call.
        /// </summary>
        public System.IAsyncResult BegingetDllVersion(string[] dllName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDllVersion", new object[] {
                        dllName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetDllVersion.
        /// </summary>
        public string[] EndgetDllVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// The second parameter is spelled verionsID, and that spelling is the element name the
        /// server receives. Correcting it in C# would change the request. The result is a plain
        /// bool, because the return element is not nullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("checkDllVersion", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkDllVersionReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool checkDllVersion([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string dllName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string verionsID) {
            // dllName is a single string here, unlike the array taken by getDllVersion.
            object[] results = this.Invoke("checkDllVersion", new object[] {
                        dllName,
                        verionsID});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of checkDllVersion.
        /// </summary>
        public System.IAsyncResult BegincheckDllVersion(string dllName, string verionsID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkDllVersion", new object[] {
                        dllName,
                        verionsID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the matching Begin call and unboxes its result.
        /// </summary>
        public bool EndcheckDllVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// mitProtokollSaetze is a value type without IsNullable, so it is always sent as true or
        /// false and never as nil. The answer is a single TOImportProtokoll, or null on nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getImportProtokoll", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getImportProtokollReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public TOImportProtokoll getImportProtokoll([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string auftragsID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool mitProtokollSaetze) {
            // Four arguments, in parameter order: the three strings, then the flag.
            object[] results = this.Invoke("getImportProtokoll", new object[] {
                        berater,
                        mandant,
                        auftragsID,
                        mitProtokollSaetze});
            // Casts the single record. Its protokollSaetze array may be null independently of the
            // record itself.
            return ((TOImportProtokoll)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getImportProtokoll with the same four arguments.
        /// </summary>
        public System.IAsyncResult BegingetImportProtokoll(string berater, string mandant, string auftragsID, bool mitProtokollSaetze, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getImportProtokoll", new object[] {
                        berater,
                        mandant,
                        auftragsID,
                        mitProtokollSaetze}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the matching Begin call.
        /// </summary>
        public TOImportProtokoll EndgetImportProtokoll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TOImportProtokoll)(results[0]));
        }
        
        /// <summary>
        /// typ is sent as a plain int element and is never nil. oldVersionID is nullable like the
        /// other strings. The answer is one string, or null on nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getVersionInfo", RequestNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", ResponseNamespace="http://xml.torderel.de/ibwws2/v01/IXVORO", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getVersionInfoReturn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string getVersionInfo([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string berater, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string mandant, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int typ, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)] string oldVersionID) {
            // Order: berater, mandant, typ, oldVersionID.
            object[] results = this.Invoke("getVersionInfo", new object[] {
                        berater,
                        mandant,
                        typ,
                        oldVersionID});
            // Casts the single string result.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getVersionInfo.
        /// </summary>
        public System.IAsyncResult BegingetVersionInfo(string berater, string mandant, int typ, string oldVersionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVersionInfo", new object[] {
                        berater,
                        mandant,
                        typ,
                        oldVersionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetVersionInfo.
        /// </summary>
        public string EndgetVersionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
    
    /// <summary>
    /// The XmlType attribute puts this record in its own namespace, separate from the service
    /// namespace. The serializer creates instances through the implicit parameterless constructor
    /// and reads and writes only public fields. Each field name is its element name, so renaming a
    /// field breaks the mapping.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOBelegMandant {
        
        /// <summary>
        /// A long value type: a missing element leaves it at 0. TOBelegtyp has a field with the
        /// same name and type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long belegMdtId;
        
        /// <summary>
        /// Value type; stays 0 when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long bnr;
        
        /// <summary>
        /// Value type; stays 0 when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long mnr;
        
        /// <summary>
        /// The only nullable field in this record, so nil becomes null. The element name is exactly
        /// LName, including the capital L.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string LName;
        
        /// <summary>
        /// Defaults to false when absent, so a missing element cannot be told apart from an
        /// explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool suV;
        
        /// <summary>
        /// Same default-to-false behaviour as suV.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pilotKz;
    }
    
    /// <summary>
    /// Five nullable strings, reached only through TOImportProtokoll.protokollSaetze. Any of them
    /// can be null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOImportProtokollSatz {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string kz;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string dateiname;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string info;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string text;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string statusInfo;
    }
    
    /// <summary>
    /// The single record returned by getImportProtokoll.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOImportProtokoll {
        
        /// <summary>
        /// Kept as a string, so the server's text is stored verbatim and any date parsing is left
        /// to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string eingangsZeitpunkt;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string smartcard;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string herkunft;
        
        /// <summary>
        /// A nullable array, so it may be null even when the record itself is present; check it
        /// before iterating.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOImportProtokollSatz[] protokollSaetze;
        
        /// <summary>
        /// A non-nullable int that stays 0 when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string toolTipp;
    }
    
    /// <summary>
    /// A recursive record: childNodes holds more nodes of the same type. Code that walks the tree
    /// must accept a null or empty childNodes at leaves, and recursion depth equals the depth of
    /// the tree the server sends.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOWSAblagestruktur {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string bezeichnung;
        
        /// <summary>
        /// Null or empty at leaf nodes. The serializer builds the nested levels itself while
        /// reading the response.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TOWSAblagestruktur[] childNodes;
        
        /// <summary>
        /// A value type; 0 when absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string typ;
    }
    
    /// <summary>
    /// One item of the getTOBelegTypen answer, mixing counts, flags and texts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOBelegtyp {
        
        /// <summary>
        /// An int count; 0 when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int anzahl_blatt;
        
        /// <summary>
        /// Same default of 0 as anzahl_blatt.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int anzahl_document;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string belegtypBezeichnung;
        
        /// <summary>
        /// A short, so the serializer accepts only -32768 to 32767. A larger value in the response
        /// makes deserialization of the whole answer fail with an InvalidOperationException rather
        /// than truncating.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short belegtypLfdNr;
        
        /// <summary>
        /// Defaults to false when absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool anzeigePe;
        
        /// <summary>
        /// Defaults to false when absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool standardBelegtyp;
        
        /// <summary>
        /// An int that stays 0 when absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int oflPosition;
        
        /// <summary>
        /// A nullable string, kept as sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string sollHaben;
        
        /// <summary>
        /// Same name and long type as TOBelegMandant.belegMdtId.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long belegMdtId;
        
        /// <summary>
        /// A nullable string, kept as sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string ocrDebKred;
    }
    
    /// <summary>
    /// The result of checkGebuchteBelege: three independent string arrays. Each one is nullable, so
    /// each needs its own null check.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://to.ibw.torderel.de")]
    public class TOWSPruefErgebnis {
        
        /// <summary>
        /// Null when the server sends nil; empty when it sends an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] geloeschteGuids;
        
        /// <summary>
        /// Follows the same null-versus-empty rule as geloeschteGuids.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ungebuchteGuids;
        
        /// <summary>
        /// Follows the same null-versus-empty rule as the other two arrays.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] papierkorbGuids;
    }
}

#pragma warning restore 1591
