namespace BusinessObjects.DSWS.Session {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public enum DictionaryType {
        
        USER,
        
        SERVER,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", ConfigurationName="BIP.SessionPort")]
    public interface SessionPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getServerInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getServerInfo", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ServerInfo")]
        ServerInfo getServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getServerInfoDetails", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getServerInfoDetails", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ServerInfoDetails")]
        ServerInfoDetails getServerInfoDetails();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getVersion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getVersion", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        string getVersion(string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/resetSessionTimeOut", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/resetSessionTimeOut", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void resetSessionTimeOut(string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/login", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/login", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SessionInfo")]
        SessionInfo login(Credential credential, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/loginWithToken", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/loginWithToken", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SessionInfo")]
        SessionInfo loginWithToken(string loginToken, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string clientType, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/trustedLoginWithX509", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/trustedLoginWithX509", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SessionInfo")]
        SessionInfo trustedLoginWithX509(string version, string clientType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/loginWithSerializedSession", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/loginWithSerializedSession", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SessionInfo")]
        SessionInfo loginWithSerializedSession(string loginSerializedSession, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/logout", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/logout", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void logout(string session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/changePassword", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/changePassword", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void changePassword(string session, string oldPassword, string newPassword);
        
        void changePassword(string session, string oldPassword, string newPassword, string userName, string auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getDictionary", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getDictionary", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Dictionary")]
        getDictionaryResponse getDictionary(getDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/setDictionary", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/setDictionary", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        setDictionaryResponse setDictionary(setDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getSessionInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getSessionInfo", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SessionInfo")]
        SessionInfo getSessionInfo(string sessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/setPVLocale", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/setPVLocale", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void setPVLocale(string sessionID, string PVLocale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getSupportedPVLs", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getSupportedPVLs", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedPVLocales")]
        getSupportedPVLsResponse getSupportedPVLs(getSupportedPVLsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/setSecondaryCredential", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/setSecondaryCredential", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void setSecondaryCredential(string session, string key, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getSecondaryCredential", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getSecondaryCredential", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="value")]
        string getSecondaryCredential(string session, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/removeSecondaryCredential", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/removeSecondaryCredential", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void removeSecondaryCredential(string session, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getSAPAssertionTicket", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getSAPAssertionTicket", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SAPTicket")]
        string getSAPAssertionTicket(string session, string targetSystem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/getSAMLSSOAssertionTicket", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/getSAMLSSOAssertionTicket", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SAMLSSOTicket")]
        string getSAMLSSOAssertionTicket(string session, string spHost, int spPort);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/createLogonToken", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/createLogonToken", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="logonToken")]
        string createLogonToken(string session, int validMinutes, int validNumOfLogons);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://session.dsws.businessobjects.com/2007/06/01/releaseToken", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DSWSException), Action="http://session.dsws.businessobjects.com/2007/06/01/releaseToken", Name="DSWSException", Namespace="http://dsws.businessobjects.com/2007/06/01")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObjects.DSWS.NameValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DSWSException))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LoginOption))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void releaseToken(string session, string token);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SessionPortClient : System.ServiceModel.ClientBase<SessionPort>, SessionPort {
        
        public SessionPortClient() {
        }
        
        public SessionPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SessionPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SessionPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SessionPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BusinessObjects.DSWS.Session.ServerInfo getServerInfo() {
            return base.Channel.getServerInfo();
        }
        
        public BusinessObjects.DSWS.Session.ServerInfoDetails getServerInfoDetails() {
            return base.Channel.getServerInfoDetails();
        }
        
        public string getVersion(string session) {
            return base.Channel.getVersion(session);
        }
        
        public void resetSessionTimeOut(string session) {
            base.Channel.resetSessionTimeOut(session);
        }
        
        public BusinessObjects.DSWS.Session.SessionInfo login(BusinessObjects.DSWS.Session.Credential credential, string version) {
            return base.Channel.login(credential, version);
        }
        
        public BusinessObjects.DSWS.Session.SessionInfo loginWithToken(string loginToken, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string clientType, string version) {
            return base.Channel.loginWithToken(loginToken, locale, timeZone, ReportedIPAddress, ReportedHostName, clientType, version);
        }
        
        public BusinessObjects.DSWS.Session.SessionInfo trustedLoginWithX509(string version, string clientType) {
            return base.Channel.trustedLoginWithX509(version, clientType);
        }
        
        public BusinessObjects.DSWS.Session.SessionInfo loginWithSerializedSession(string loginSerializedSession, string locale, string timeZone, string ReportedIPAddress, string ReportedHostName, string version) {
            return base.Channel.loginWithSerializedSession(loginSerializedSession, locale, timeZone, ReportedIPAddress, ReportedHostName, version);
        }
        
        public void logout(string session) {
            base.Channel.logout(session);
        }
        
        public void changePassword(string session, string oldPassword, string newPassword) {
            base.Channel.changePassword(session, oldPassword, newPassword);
        }
        
        public void changePassword(string session, string oldPassword, string newPassword, string userName, string auth) {
            base.Channel.changePassword(session, oldPassword, newPassword, userName, auth);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.Session.getDictionaryResponse BusinessObjects.DSWS.Session.SessionPort.getDictionary(BusinessObjects.DSWS.Session.getDictionaryRequest request) {
            return base.Channel.getDictionary(request);
        }
        
        public BusinessObjects.DSWS.Session.Entry[] getDictionary(string session, BusinessObjects.DSWS.Session.DictionaryType dictionary) {
            BusinessObjects.DSWS.Session.getDictionaryRequest inValue = new BusinessObjects.DSWS.Session.getDictionaryRequest();
            inValue.session = session;
            inValue.dictionary = dictionary;
            BusinessObjects.DSWS.Session.getDictionaryResponse retVal = ((BusinessObjects.DSWS.Session.SessionPort)(this)).getDictionary(inValue);
            return retVal.Dictionary;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.Session.setDictionaryResponse BusinessObjects.DSWS.Session.SessionPort.setDictionary(BusinessObjects.DSWS.Session.setDictionaryRequest request) {
            return base.Channel.setDictionary(request);
        }
        
        public void setDictionary(string session, BusinessObjects.DSWS.Session.DictionaryType dictionary, BusinessObjects.DSWS.Session.Entry[] entries) {
            BusinessObjects.DSWS.Session.setDictionaryRequest inValue = new BusinessObjects.DSWS.Session.setDictionaryRequest();
            inValue.session = session;
            inValue.dictionary = dictionary;
            inValue.entries = entries;
            BusinessObjects.DSWS.Session.setDictionaryResponse retVal = ((BusinessObjects.DSWS.Session.SessionPort)(this)).setDictionary(inValue);
        }
        
        public BusinessObjects.DSWS.Session.SessionInfo getSessionInfo(string sessionID) {
            return base.Channel.getSessionInfo(sessionID);
        }
        
        public void setPVLocale(string sessionID, string PVLocale) {
            base.Channel.setPVLocale(sessionID, PVLocale);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BusinessObjects.DSWS.Session.getSupportedPVLsResponse BusinessObjects.DSWS.Session.SessionPort.getSupportedPVLs(BusinessObjects.DSWS.Session.getSupportedPVLsRequest request) {
            return base.Channel.getSupportedPVLs(request);
        }
        
        public string[] getSupportedPVLs() {
            BusinessObjects.DSWS.Session.getSupportedPVLsRequest inValue = new BusinessObjects.DSWS.Session.getSupportedPVLsRequest();
            BusinessObjects.DSWS.Session.getSupportedPVLsResponse retVal = ((BusinessObjects.DSWS.Session.SessionPort)(this)).getSupportedPVLs(inValue);
            return retVal.SupportedPVLocales;
        }
        
        public void setSecondaryCredential(string session, string key, string value) {
            base.Channel.setSecondaryCredential(session, key, value);
        }
        
        public string getSecondaryCredential(string session, string key) {
            return base.Channel.getSecondaryCredential(session, key);
        }
        
        public void removeSecondaryCredential(string session, string key) {
            base.Channel.removeSecondaryCredential(session, key);
        }
        
        public string getSAPAssertionTicket(string session, string targetSystem) {
            return base.Channel.getSAPAssertionTicket(session, targetSystem);
        }
        
        public string getSAMLSSOAssertionTicket(string session, string spHost, int spPort) {
            return base.Channel.getSAMLSSOAssertionTicket(session, spHost, spPort);
        }
        
        public string createLogonToken(string session, int validMinutes, int validNumOfLogons) {
            return base.Channel.createLogonToken(session, validMinutes, validNumOfLogons);
        }
        
        public void releaseToken(string session, string token) {
            base.Channel.releaseToken(session, token);
        }
    }
}
