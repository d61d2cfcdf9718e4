namespace Fenvevo.Account.Controllers.AccountController.KMWSDL {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="AccountManagementSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    public class AccountManagementService : Fenvevo.Core.Adaptors.Soap.SoapClientService {

        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management";

        private Fenvevo.Account.Controllers.AccountController.KMWSDL.Authentication.USERTOKEN_ENTRY userTokenField = null;

        private const string prefix = "ns1";

        public AccountManagementService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/account_management") {
        }

        public Fenvevo.Account.Controllers.AccountController.KMWSDL.Authentication.USERTOKEN_ENTRY UserToken
        {
            get
            {
                return this.userTokenField;
            }
            set
            {
                this.userTokenField = value;
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/get_service_info" +
            "rmation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] get_service_informationRequest get_service_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_service_information", @namespace, (string)null);
            object obj = Invoke(request, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/set_account_config" +
            "uration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_account_configurationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public set_account_configurationResponse set_account_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] set_account_configurationRequest set_account_configurationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_account_configuration", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "account_management", set_account_configurationRequest.account_management);
            object obj = Invoke(request, typeof(set_account_configurationResponse));
            return ((set_account_configurationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/get_account_conf" +
            "iguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_account_configurationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public get_account_configurationResponse get_account_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] get_account_configurationRequest get_account_configurationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_account_configuration", @namespace, this.userTokenField.token);
            object obj = Invoke(request, typeof(get_account_configurationResponse));
            return ((get_account_configurationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/add_account_inf" +
            "ormation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("add_account_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public add_account_informationResponse add_account_information([System.Xml.Serialization.XmlArrayItemAttribute("account_information", IsNullable=false), System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] ACCOUNT_INFORMATION_ENTRY[] add_account_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "add_account_information", @namespace, this.userTokenField.token);
            foreach (ACCOUNT_INFORMATION_ENTRY entry in add_account_informationRequest)
            {
                request.addParam(prefix, @namespace, "account_information", entry ); 
            }
            object obj = Invoke(request, typeof(add_account_informationResponse));
            return ((add_account_informationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/update_account" +
            "_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("update_account_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public update_account_informationResponse update_account_information([System.Xml.Serialization.XmlArrayItemAttribute("account_information", IsNullable=false), System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] ACCOUNT_INFORMATION_ENTRY[] update_account_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "update_account_information", @namespace, this.userTokenField.token);
            foreach (ACCOUNT_INFORMATION_ENTRY entry in update_account_informationRequest)
            {
                request.addParam(prefix, @namespace, "account_information", entry);
            }
            object obj = Invoke(request, typeof(update_account_informationResponse));
            return ((update_account_informationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/delete_account" +
            "_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_account_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public delete_account_informationResponse delete_account_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] [System.Xml.Serialization.XmlArrayItemAttribute("code", IsNullable=false)] string[] delete_account_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "delete_account_information", @namespace, this.userTokenField.token);
            foreach (string code in delete_account_informationRequest)
            {
                request.addParam(prefix, @namespace, "code", code);
            }
            object obj = Invoke(request, typeof(delete_account_informationResponse));
            return ((delete_account_informationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/search_account" +
            "_information_by_code", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_account_information_by_codeResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public search_account_information_by_codeResponse search_account_information_by_code([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] search_account_information_by_codeRequest search_account_information_by_codeRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "search_account_information_by_code", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "code", search_account_information_by_codeRequest.code);
            object obj = Invoke(request, typeof(search_account_information_by_codeResponse));
            return ((search_account_information_by_codeResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/search_account" +
            "_information_by_name", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_account_information_by_nameResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public search_account_information_by_nameResponse search_account_information_by_name([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] search_account_information_by_nameRequest search_account_information_by_nameRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "search_account_information_by_name", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "name", search_account_information_by_nameRequest.name);
            object obj = Invoke(request, typeof(search_account_information_by_nameResponse));
            return ((search_account_information_by_nameResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/create_account" +
            "_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_account_information_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public create_account_information_enumerationResponse create_account_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] create_account_information_enumerationRequest create_account_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "create_account_information_enumeration", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "number", create_account_information_enumerationRequest.number);
            object obj = Invoke(request, typeof(create_account_information_enumerationResponse));
            return ((create_account_information_enumerationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/get_account_info" +
            "rmation_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_account_information_listResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public get_account_information_listResponse get_account_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] get_account_information_listRequest get_account_information_listRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_account_information_list", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "enumeration", get_account_information_listRequest.enumeration);
            object obj = Invoke(request, typeof(get_account_information_listResponse));
            return ((get_account_information_listResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/destroy_account" +
            "_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_account_information_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public destroy_account_information_enumerationResponse destroy_account_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] destroy_account_information_enumerationRequest destroy_account_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "destroy_account_information_enumeration", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "enumeration", destroy_account_information_enumerationRequest.enumeration);
            object obj = Invoke(request, typeof(destroy_account_information_enumerationResponse));
            return ((destroy_account_information_enumerationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/get_counter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_counterResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public get_counterResponse get_counter([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] get_counterRequest get_counterRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_counter", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "code", get_counterRequest.code);
            object obj = Invoke(request, typeof(get_counterResponse));
            return ((get_counterResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/clear_counter",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("clear_counterResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public clear_counterResponse clear_counter([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/account_management")] clear_counterRequest clear_counterRequest)
        {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "clear_counter", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "code", clear_counterRequest.code);
            object obj = Invoke(request, typeof(clear_counterResponse));
            return ((clear_counterResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/clear_all_coun" +
            "ter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("clear_all_counterResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public clear_all_counterResponse clear_all_counter([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] clear_all_counterRequest clear_all_counterRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "clear_all_counter", @namespace, this.userTokenField.token);
            object obj = Invoke(request, typeof(clear_all_counterResponse));
            return ((clear_all_counterResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/delete_all_acco" +
            "unt_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_all_account_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public delete_all_account_informationResponse delete_all_account_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] delete_all_account_informationRequest delete_all_account_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "delete_all_account_information", @namespace, this.userTokenField.token);
            object obj = Invoke(request, typeof(delete_all_account_informationResponse));
            return ((delete_all_account_informationResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/import_account"
            , Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("import_accountResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public import_accountResponse import_account([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] import_accountRequest import_accountRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "import_account", @namespace, this.userTokenField.token);
            request.addParam(prefix, @namespace, "account_information", import_accountRequest.account_information);
            request.addParam(prefix, @namespace, "account_management", import_accountRequest.account_management);
            object obj = Invoke(request, typeof(import_accountResponse));
            return ((import_accountResponse)(obj));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/account_management/export_account"
            , Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("export_accountResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
        public export_accountResponse export_account([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")] export_accountRequest export_accountRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "export_account", @namespace, this.userTokenField.token);
            object obj = Invoke(request, typeof(export_accountResponse));
            return ((export_accountResponse)(obj));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class get_service_informationRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ACCOUNT_COUNTER_ENTRY {
        
        private uint countField;
        
        private COUNTER_KIND_TYPE kindField;
        
        private bool kindFieldSpecified;
        
        private COUNTER_UNIT_TYPE unitField;
        
        private bool unitFieldSpecified;

        public uint count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public COUNTER_KIND_TYPE kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kindSpecified {
            get {
                return this.kindFieldSpecified;
            }
            set {
                this.kindFieldSpecified = value;
            }
        }
        
        public COUNTER_UNIT_TYPE unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitSpecified {
            get {
                return this.unitFieldSpecified;
            }
            set {
                this.unitFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ACCOUNT_ERROR_INFORMATION_ENTRY {
        
        private ACCOUNT_GROUP_ENTRY groupField;
        
        private RESULT_CODE_TYPE resultField;

        public ACCOUNT_GROUP_ENTRY group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
