/*
 * Serves a WCF web endpoint that hands out HTML and XML view pages and relays data get, set and
 * delete requests from a client view to a hosting Windows application reached over net.tcp. Page
 * requests go through GetXmlPage, which sends unauthorized callers the generated login view and
 * remembers the page they asked for. sendDataRequestToServices parses a posted XML document of
 * data elements and handles login, logout and registration itself. It forwards every other view to
 * a DataExchangeClient between clientBeginRequestData and clientEndRequestData. Per-client state
 * (lock objects, pending registration, page requested before login) lives in concurrent
 * dictionaries keyed by the caller's IP, and the static ApproveIP list records which addresses
 * have logged in. Most page and data handlers run a caller's requests one at a time on that
 * address's lock object, and because Monitor locks are reentrant, handlers that call each other do
 * not block themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Activation;
using System.IO;
using System.Reflection;
using System.Text;
using GlobalAndAppSettings;
using RALVAVAN.iQuipment_PC;
using aMembershipRequest = RALVAVAN.iQuipment_PC.UserApproveProcess.aMembershipRequest;
using System.Net;
using System.ServiceModel.Security;
using RALVAVAN.WCF;
using System.Xml;
using System.Web;
using System.Web.UI;

namespace RALVAVAN
{
    /// <summary>
    /// InstanceContextMode.Single makes one SelfHost object serve every call, and
    /// ConcurrencyMode.Multiple lets calls run on it at the same time. Every instance field here is
    /// therefore shared by all clients and by concurrent requests, which is why per-client data
    /// sits in concurrent dictionaries keyed by IP and is guarded by per-IP locks.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SelfHost : iSelfHostServices
    {
        /// <summary>
        /// These are the element and attribute names of the XML exchanged by
        /// sendDataRequestToServices. A request holds data elements with a mode attribute and
        /// dataName, dataValue and dataType children. The reply is a view element whose viewName
        /// attribute echoes the view, with data elements of the same shape plus optional message
        /// and view.Next elements.
        /// </summary>
        private string viewTag = "view";
        private string viewTitleTag = "viewName";
        private string dataTag = "data";
        private string modeTag = "mode";
        private string messageTag = "message";
        private string dataNameTag = "dataName";
        private string dataValueTag = "dataValue";
        private string dataTypeTag = "dataType";
        private string nextViewTag = "view.Next";
        /// <summary>
        /// Holds the registration fields collected for each client IP across several requests. The
        /// login and registration set branches write into it and the registration get branch reads
        /// it. It is removed only when viewtrigger_registration is read, so the next call from that
        /// address starts a fresh empty request.
        /// </summary>
        ConcurrentDictionary<String, aMembershipRequest> _memberShipRequestList = new ConcurrentDictionary<String,aMembershipRequest>();

        List<String> AllowedDevices = new List<String>();
        List<String> AllowedAccountNames = new List<String>();

        public SelfHost()
        {
        }

        /// <summary>
        /// Connectivity check over GET. The client address is looked up but the result is
        /// discarded, and the reply is a fixed UTF-8 text body.
        /// </summary>
        public Stream hello_get()
        {
            this.getClientIP();
            return new MemoryStream(Encoding.UTF8.GetBytes("Hello From RALVAVAN Via Get"));
        }

        /// <summary>
        /// Gives the same kind of fixed reply as hello_get, but for POST and with the status set
        /// explicitly to 200.
        /// </summary>
        public Stream hello_post()
        {
            this.getClientIP();
            WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.OK;
            return new MemoryStream(Encoding.UTF8.GetBytes("Hello From RALVAVAN Via Json."));
        }

        /// <summary>
        /// Echoes the posted string back as UTF-8. A null body gets status 400 and a null stream
        /// instead.
        /// </summary>
        public Stream hello_post2(String helloString)
        {

            if (helloString == null)
            {
                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                return null;
            }
            WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.OK;
            return new MemoryStream(Encoding.UTF8.GetBytes(helloString));
        }

        /// <summary>
        /// Behaves the same as hello_post2: null gives 400 with no body, and anything else is
        /// returned unchanged as UTF-8 bytes.
        /// </summary>
        public Stream hello_Json(String helloString)
        {
            if (helloString == null)
            {
                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                return null;
            }
            WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.OK;
            return new MemoryStream(Encoding.UTF8.GetBytes(helloString));
        }




        /// <summary>
        /// Returns the embedded hello HTML page. It is read whole from the manifest resource named
        /// by UriEmbeddedResources.helloPage and re-encoded as UTF-8.
        /// </summary>
        public Stream hello_Http()
        {
            try
            {
                WebOperationContext.Current.OutgoingResponse.ContentType = "text/html";
                string helloPage = null;

                Assembly _assembly = Assembly.GetExecutingAssembly();
                // GetManifestResourceStream returns null when no resource has that name. The
                // StreamReader constructor then throws, which lands in the catch below instead of
                // producing a page.
                Stream _helloStream = _assembly.GetManifestResourceStream(UriEmbeddedResources.helloPage);

                using (StreamReader _TextStreamReader = new StreamReader(_helloStream))
                {
                    helloPage = _TextStreamReader.ReadToEnd();
                }

                return new MemoryStream(Encoding.UTF8.GetBytes(helloPage));
            }
            catch (Exception ex)
            {
                // Failures come back as a message element holding the exception text, even though
                // the content type was already set to text/html.
                return new MemoryStream(Encoding.UTF8.GetBytes("<" + messageTag + ">" + ex.Message + "</" + messageTag + ">"));
            }
        }

        /// <summary>
        /// Decides whether the current caller may see protected pages. With
        /// appSettings.requiredLogin off everyone passes; otherwise the address returned by
        /// getClientIP for this call must be in ApproveIP. On success it also makes sure
        /// _lockControl has an entry for that address.
        /// </summary>
        private bool isAuthorized(String ip)
        {
            // add your own authrization process here.
            bool result = false;
            String clientIP = getClientIP();

            if (appSettings.requiredLogin)
            {
                // ApproveIP is a plain List shared by all threads, so every read and write of it
                // in this class happens under lock(ApproveIP).
                lock (ApproveIP)
                {
                    if (ApproveIP.Contains(clientIP))
                    {
                        result = true;
                    }
                }
            }
            else {
                result = true;
            }

            if (result == true) // first authorize, if success, add to lock dictionary.
            {
                // ContainsKey followed by TryAdd can race with another thread. TryAdd simply
                // returns false if the entry was added in the meantime, so either way exactly one
                // object ends up stored.
                if (!_lockControl.ContainsKey(clientIP))
                {
                    _lockControl.TryAdd(clientIP, new Object());
                }

                return true;
            }

            return false;
        }

        // This seciton is to handle the "index" page.

        public Stream GetIndexPage()
        {

            try
            {
                // Serves the embedded index HTML page. Like the other page handlers, it first runs
                // the caller's work on that address's lock object.
                String clientIP = getClientIP();

                // Gets or creates the per-address lock. If two calls race, only one TryAdd wins,
                // and the indexer below returns the winner's object to both, so they still lock
                // the same object.
                if (!lockObjectList.ContainsKey(clientIP))
                {
                    lockObjectList.TryAdd(clientIP, new Object());
                }
                // Monitor locks are reentrant. Handlers that call each other on the same thread
                // re-enter this lock without blocking: GetXmlPage calling getLoginPage or
                // pageNotFoundPage, and the data handler calling logout.
                lock (lockObjectList[clientIP])
                {
                    WebOperationContext.Current.OutgoingResponse.ContentType = "text/html";
                    string IndexPage = null;

                    Assembly _assembly = Assembly.GetExecutingAssembly();
                    Stream _IndexStream = _assembly.GetManifestResourceStream(UriEmbeddedResources.indexPage);

                    using (StreamReader _TextStreamReader = new StreamReader(_IndexStream))
                    {
                        IndexPage = _TextStreamReader.ReadToEnd();
                    }

                    return new MemoryStream(Encoding.UTF8.GetBytes(IndexPage));
                }
            }
            catch (Exception ex)
            {
                return new MemoryStream(Encoding.UTF8.GetBytes("<" + messageTag + ">" + ex.Message + "</" + messageTag + ">"));
            }
        }

        //pageNotFoundPage
        public Stream pageNotFoundPage(String pageName)
        {
            // Builds a one-row view telling the client the named page was not found, with pageName
            // inserted into the message and title text. GetXmlPage falls back to this whenever no
            // page content could be read.
            String clientIP = getClientIP();
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }
            lock (lockObjectList[clientIP])
            {
                // The row's tap.url of back lets the client leave the error view. The color is
                // passed through as text in the semicolon-separated form the login page also uses.
                string xmlStrings = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>" +
                    "<start>" +
                    "<view>" +
                    "<" + messageTag + ">" + pageName + " page not found.</" + messageTag + ">" +
                    "<title>ViewNotFound</title>" +
                    "<section>" +
                    "<title>View Not Found</title>" +
                    "<row>" +
                    "<tap.url>back</tap.url>" +
                    "<height />" +
                    "<controllers>" +
                    "<default>" +
                    "<title>View page " + pageName + " not found!</title><subtitle></subtitle><color>255; 255; 0; 255</color>" +
                    "</default>" +
                    "</controllers>" +
                    "</row>" +
                    "</section>" +
                    "</view>" +
                    "</start>";

                return new MemoryStream(Encoding.UTF8.GetBytes(xmlStrings));
            }
        }

        //loginPage
        public Stream getLoginPage(String passwordType)
        {
            // Generates the login view sent to callers that fail isAuthorized. It has one
            // text-entry row whose data name is global.loginDataName, several spacer sections, and
            // a button row linking to the registration page.
            String clientIP = getClientIP();
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }
            lock (lockObjectList[clientIP])
            {
                // NumberPad is the fallback when appSettings.passwordType matches neither
                // global.numberTypePassword nor global.alphabetTypePassword. The alphabet type
                // maps to the EmailAddress keyboard.
                string keyBoardType = "NumberPad";
                if (appSettings.passwordType == global.numberTypePassword)
                {
                    keyBoardType = "NumberPad";
                }
                else if (appSettings.passwordType == global.alphabetTypePassword)
                {
                    keyBoardType = "EmailAddress";
                }

                // section name will be ignored. But spaceholder will be displayed in unfilled text field.
                string xmlStrings = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>" +
                    "<start>" +
                    "<view>" +
                    "<trigger.url.dataName>" + global.loginRedirectDataName + "</trigger.url.dataName>" +
                    "<service.group>iphone</service.group>" +
                    "<title>" + global.loginViewName + "</title>" +
                    "<source.port></source.port>" +
                    "<source.view>" + global.loginViewName + "</source.view>" +
                    "<section>" +
                    "<title>Device Authentication</title>" +
                    "<row>" +
                    "<source.dataName>" + global.loginDataName + "</source.dataName>" +
                    "<tap.url>self</tap.url>" +
                    "<height />" +
                    "<controllers>" +
                    "<textEntry>" +
                    "<placeHolder>[Enter Account Name]</placeHolder>" +
                    "<keyboardType>" + keyBoardType + "</keyboardType>" +
                    "<isPassword />" +
                    "</textEntry>" +
                    "</controllers>" +
                    "</row>" +
                    "</section>" +
                    "<section>" +
                    " <title/>" +
                    "</section>" +
                    "<section>" +
                    " <title/>" +
                    "</section>" +
                    "<section>" +
                    " <title/>" +
                    "</section>" +
                    "<section>" +
                    " <title/>" +
                    "</section>" +
                    "<section>" +
                    " <title>Not Authorized</title>" +
                    "<row>" +
                    "<source.dataName>Registration</source.dataName>" +
                    "<tap.url>" + global.registrationViewName + ".xml</tap.url>" +
                    "<height />" +
                    "<controllers>" +
                    "<buttons>" +
                    "<color>111; 157; 190; 255;(RGB Alpha)</color>" +
                    "<button>" +
                    "<title>Need to Register</title>" +
                    "<width>    180</width>" +
                    "</button>" +
                    "</buttons>" +
                    "</controllers>" +
                    "</row>" +
                    "</section>" +
                    "</view>" +
                    "</start>";

                // The button row's tap.url is the registration view name plus .xml. That is the
                // one page GetXmlPage serves without authorization, so an unapproved device can
                // still reach registration.
                return new MemoryStream(Encoding.UTF8.GetBytes(xmlStrings));
            }
        }

        public bool logout()
        {
            // Ends the caller's approved session by removing its address from ApproveIP. It
            // returns true only when the address was present, and false for an unknown address or
            // for any exception, which is swallowed.
            String clientIP = getClientIP();
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }
            lock (lockObjectList[clientIP])
            {
                try
                {
                    if (!String.IsNullOrEmpty(clientIP))
                    {
                        // The lock order is the per-address lock first, then ApproveIP. The login
                        // branch of sendDataRequestToServices and isAuthorized called from
                        // GetXmlPage nest the locks the same way.
                        lock (ApproveIP)
                        {
                            if (ApproveIP.Contains(clientIP))
                            {
                                ApproveIP.Remove(clientIP);
                                return true;
                            }
                        }
                    }
                }
                catch
                {

                }
                return false;
            }
        }

        //GetRegistrationPage
        public Stream GetRegistrationPage()
        {
            // Serves the embedded registration HTML page under the caller's address lock. Errors
            // come back as a message element carrying the exception text.
            String clientIP = getClientIP();
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }
            lock (lockObjectList[clientIP])
            {
                try
                {
                    WebOperationContext.Current.OutgoingResponse.ContentType = "text/html";
                    string registrationPage = null;

                    Assembly _assembly = Assembly.GetExecutingAssembly();
                    Stream _registrationStream = _assembly.GetManifestResourceStream(UriEmbeddedResources.registrationPage);

                    using (StreamReader _TextStreamReader = new StreamReader(_registrationStream))
                    {
                        registrationPage = _TextStreamReader.ReadToEnd();
                    }

                    return new MemoryStream(Encoding.UTF8.GetBytes(registrationPage));
                }
                catch (Exception ex)
                {
                    return new MemoryStream(Encoding.UTF8.GetBytes("<" + messageTag + ">" + ex.Message + "</" + messageTag + ">"));
                }
            }
        }

        //GetXmlPage
        public Stream GetXmlPage(string pageName)
        {
            // Serves an XML view file from the working directory. An unauthorized caller gets the
            // login view instead, except for the registration page. The page it asked for is
            // remembered so a later successful login can redirect there.
            String xmlString = null;
            String clientIP = getClientIP();
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }
            lock (lockObjectList[clientIP])
            {
                try
                {
                    // The registration name is compared without regard to case. isAuthorized runs
                    // first, so pageName is lowercased only for unauthorized callers; a null
                    // pageName then throws inside the try and ends in the not-found page.
                    if (!isAuthorized(clientIP) && pageName.ToLower() != (global.registrationViewName + ".xml").ToLower())
                    {
                        // The page is remembered per address. After a successful login, the login
                        // branch of sendDataRequestToServices reads it back and sends it to the
                        // client as view.Next.
                        requestPageBeforeLogin[clientIP] = pageName;
                        return getLoginPage(appSettings.passwordType);
                    }
                    else
                    {
                        // Authorized calls clear the remembered page, so an old value cannot
                        // redirect a later login.
                        requestPageBeforeLogin[clientIP] = "";
                    }
                    if (!String.IsNullOrEmpty(pageName))
                    {
                        WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml";


                        StreamReader _stream = null;
                        // resolvePagePath returns null for names that resolve outside the working
                        // directory. Those fall through to the not-found page just like a missing
                        // file.
                        String pagePath = resolvePagePath(pageName);
                        if (pagePath != null && File.Exists(pagePath))
                        {
                            // The whole file is read into memory as UTF-8. Status 200 is set only
                            // on this successful path; every other outcome keeps the default
                            // status.
                            _stream = new StreamReader(pagePath, Encoding.UTF8);
                            xmlString = _stream.ReadToEnd(); // assume the file is not too big.

                            if (_stream != null)
                            {
                                _stream.Close();
                            }

                            WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.OK;
                        }
                    }
                }
                catch
                {

                }


                // Several cases all end here as the not-found view: an empty file, a missing file,
                // a name outside the directory, and any exception swallowed above.
                if (String.IsNullOrEmpty(xmlString))
                {
                    return pageNotFoundPage(pageName);
                }
                else
                {
                    return new MemoryStream(Encoding.UTF8.GetBytes(xmlString));
                }
            }
        }

        //sendDataRequestToServices
        public String sendDataRequestToServices(String viewName, String dataDocString)
        {
            // This is the next page to send the client, set by the login, registration and submit
            // branches. When it is set, it takes precedence over any view change the host
            // application reports.
            String requestPage = null;
            // The posted document arrives URL-encoded and is decoded before parsing.
            String dataString = HttpUtility.UrlDecode(dataDocString);


            String clientIP = getClientIP();

            // Unauthorized callers get an empty reply, except for the login and registration
            // views, which have to work before anyone has logged in.
            if (!isAuthorized(clientIP) && viewName != global.registrationViewName && viewName != global.loginViewName)
            {
                return "";
            }
            if (!lockObjectList.ContainsKey(clientIP))
            {
                lockObjectList.TryAdd(clientIP, new Object());
            }


            // Everything below runs under the caller's address lock. Requests from one address are
            // handled one at a time, while different addresses proceed in parallel.
            lock (lockObjectList[clientIP])
            {
                // According to requirment of hosting Windows application, some local varables need to be maintained.
                // UserInfo is required information for login process.
                // aMembershipRequest is required infomation for registration process.
                // Since memberShipRequest is accumulatively built, it is required to be kept unti it is complete.
                aMembershipRequest memberShip = null;
                // Fetches or creates this address's pending registration. One is created on the
                // first call from a new address whatever the view, and it lives until the
                // viewtrigger_registration read removes it.
                if (_memberShipRequestList.ContainsKey(clientIP))
                {
                    memberShip = _memberShipRequestList[clientIP];
                }
                else
                {
                    memberShip = new aMembershipRequest();
                    _memberShipRequestList.TryAdd(clientIP, memberShip);
                }

                // The reply is built with an XmlTextWriter over a memory stream and read back as a
                // string at the end.
                MemoryStream _MemoryStream = new MemoryStream();

                XmlTextWriter _TextXmlWriter = new XmlTextWriter(_MemoryStream, Encoding.UTF8);
                _TextXmlWriter.WriteStartDocument();
                // The reply root is a view element whose viewName attribute echoes the requested
                // view.
                _TextXmlWriter.WriteStartElement(viewTag);
                _TextXmlWriter.WriteAttributeString(viewTitleTag, viewName);

                XmlNodeList requestList = null;
                try
                {
                    // We need dataList nodes on both flat stucture and paged structure.
                    XmlDocument postDoc = new XmlDocument();
                    // With XmlResolver set to null, Load does not fetch external DTDs or entities
                    // referenced by the posted document.
                    postDoc.XmlResolver = null;
                    postDoc.Load(new MemoryStream(Encoding.UTF8.GetBytes(dataString)));
                    // GetElementsByTagName searches all descendants. Data elements are found
                    // whether they sit directly under the root or inside nested page structures.
                    requestList = postDoc.GetElementsByTagName(dataTag);
                }
                catch (Exception ex)
                {
                }
                // Unparseable input, or a document with no data elements, gets status 400 and an
                // empty string. The pending registration entry created above stays in place.
                if (requestList == null || requestList.Count == 0)
                {
                    WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.BadRequest;
                    return "";
                }

                object myResult = null;


                // A new net.tcp client to the hosting application is created for each request,
                // pointed at dataServices_Endpointaddress. It is closed near the end of this
                // method.
                DataExchangeClient dataServices = dataExchangeClient();


                bool dataExchangeRequestSuccessful = true;

                if (requestList.Count > 0)
                {
                    try
                    {
                        // Opens a request batch for this client and view on the host. If this
                        // fails, the loop below exits on its first pass, and only the message and
                        // the end-of-request steps run.
                        dataServices.clientBeginRequestData(clientIP, viewName);
                    }
                    catch (Exception ex)
                    {
                        dataExchangeRequestSuccessful = false;
                        _TextXmlWriter.WriteElementString(messageTag, "Exception occurs when begin data request. Error:" + ex.Message);
                    }
                }

                // Handle flat requests
                foreach (XmlElement dataRequestNode in requestList)
                {
                    if (dataExchangeRequestSuccessful == false) { break; }
                    myResult = null;
                    // Data elements with no dataName child, or with an empty name, are skipped and
                    // add nothing to the reply.
                    if (dataRequestNode.GetElementsByTagName(dataNameTag) != null && dataRequestNode.GetElementsByTagName(dataNameTag)[0] != null)
                    {
                        String dataName = dataRequestNode.GetElementsByTagName(dataNameTag)[0].InnerText;
                        if (!String.IsNullOrEmpty(dataName))
                        {
                            // Only elements whose mode attribute is neither empty nor the literal
                            // undefined produce a data element in the reply.
                            String mode = dataRequestNode.GetAttribute(modeTag);
                            try
                            {
                                if (!String.IsNullOrEmpty(mode) && mode != "undefined")
                                {
                                    // Where a branch below adds the mode attribute, it does so
                                    // before any child element. XmlTextWriter accepts attributes
                                    // only while the element has no content yet.
                                    _TextXmlWriter.WriteStartElement(dataTag);
                                    if (mode.ToLower() == "set")
                                    {
                                        // A missing dataType or dataValue child closes the element
                                        // just opened and moves to the next request. This leaves
                                        // an empty data element in the reply.
                                        if (dataRequestNode.GetElementsByTagName(dataTypeTag) == null || dataRequestNode.GetElementsByTagName(dataTypeTag)[0] == null) { _TextXmlWriter.WriteEndElement(); continue; }
                                        String dataType = dataRequestNode.GetElementsByTagName(dataTypeTag)[0].InnerText;

                                        if (dataRequestNode.GetElementsByTagName(dataValueTag) == null) { _TextXmlWriter.WriteEndElement(); continue; }
                                        String dataValue = dataRequestNode.GetElementsByTagName(dataValueTag)[0].InnerText;
                                        if (dataValue != null)
                                        {
                                            try
                                            {
                                                // The host's current value is fetched here only to
                                                // learn its type. A failure is ignored and leaves
                                                // the client-sent dataType in force.
                                                myResult = dataServices.getData(clientIP, viewName, dataName);
                                            }
                                            catch (Exception) { }
                                            if (myResult != null) // cast the original data type.
                                            {
                                                // getDataType never returns object, so whenever the
                                                // host has a current value, its type replaces the
                                                // client's. Example: the host holds 5 (int) and the
                                                // client sent string; dataType becomes int, so
                                                // castDataValue parses the posted text as a number.
                                                string listType = getDataType(myResult);
                                                if (listType != "object")
                                                {
                                                    dataType = listType;
                                                }
                                                else if (String.IsNullOrEmpty(dataType))
                                                {
                                                    dataType = "string";
                                                }
                                            }

                                            // castDataValue throws on text that does not parse as
                                            // the chosen type. The outer catch then writes the
                                            // exception as a message and stops processing further
                                            // data elements. Only the host-set branch uses the
                                            // converted value.
                                            object uploadData = castDataValue(dataValue, dataType);
                                            // The login view is handled here without the host
                                            // application. The login data name logs in, the logout
                                            // data name logs out, and the registration data name
                                            // clears the pending account fields and redirects to
                                            // Registration.xml.
                                            if (viewName.ToLower() == global.loginViewName.ToLower())
                                            {
                                                _TextXmlWriter.WriteAttributeString(modeTag, "set");
                                                if (!string.IsNullOrEmpty(dataValue) && !string.IsNullOrEmpty(dataName) && dataName.ToLower() == global.loginDataName.ToLower())
                                                {

                                                    // The posted value is account name, device ID and
                                                    // phone number separated by semicolons. For example,
                                                    // acct1;dev7;555 sets all three, while acct1 alone
                                                    // sets only the name and keeps the earlier device ID
                                                    // and phone. Fields after the third are ignored.
                                                    string[] loginV = dataValue.Split(';');
                                                    if (loginV.Length > 0)
                                                    {
                                                        memberShip.account.accountName = loginV[0];
                                                    }
                                                    if (loginV.Length > 1)
                                                    {
                                                        memberShip.deviceID = loginV[1];
                                                    }
                                                    if (loginV.Length > 2)
                                                    {
                                                        memberShip.account.phoneNumber = loginV[2];
                                                    }

                                                    // Approval is checked by device ID and account name.
                                                    // On success the address joins ApproveIP, which
                                                    // isAuthorized consults, and the page remembered by
                                                    // GetXmlPage becomes the redirect target.
                                                    if (UserApproveProcess.isAuthorized(memberShip.deviceID, memberShip.account.accountName))
                                                    {
                                                        lock (ApproveIP)
                                                        {
                                                            if (!ApproveIP.Contains(clientIP))
                                                            {
                                                                ApproveIP.Add(clientIP);
                                                            }
                                                        }
                                                        _TextXmlWriter.WriteElementString(messageTag, "Login successfully. Please continue.");

                                                        // redirect to the page previously requested.
                                                        requestPageBeforeLogin.TryGetValue(clientIP, out requestPage);
                                                    }
                                                    else if (!String.IsNullOrEmpty(memberShip.account.accountName))
                                                    {
                                                        // When the check fails and the account name is
                                                        // empty, no message is written at all.
                                                        _TextXmlWriter.WriteElementString(messageTag, "Login failed. Please register.");
                                                    }
                                                }
                                                else if (!string.IsNullOrEmpty(dataName) && dataName.ToLower() == global.logoutDataName.ToLower())
                                                {
                                                    // logout takes this address's lock again, which
                                                    // works because the lock is reentrant on this
                                                    // thread. A logout that removes nothing writes no
                                                    // message.
                                                    bool success = logout();
                                                    if (success)
                                                    {
                                                        _TextXmlWriter.WriteElementString(messageTag, "Logout successfully.");
                                                    }
                                                }
                                                else if (!string.IsNullOrEmpty(dataName) && dataName.ToLower() == global.registrationViewName.ToLower())
                                                {
                                                    // for login page, when the user opens Register page, all account sheetBoard should be cleaned.
                                                    memberShip.account.accountName = "";
                                                    memberShip.account.email = "";
                                                    memberShip.account.firstName = "";
                                                    memberShip.account.lastName = "";
                                                    memberShip.account.phoneNumber = "";
                                                    // redirect to the Registration.xml page explicitly
                                                    requestPage = "Registration.xml";
                                                }
                                            }
                                            else if (viewName == global.registrationViewName)
                                            {
                                                // Registration fields are stored in the pending
                                                // request and echoed back as the data value, without
                                                // involving the host application. Names are matched
                                                // without regard to case.
                                                _TextXmlWriter.WriteAttributeString(modeTag, "set");
                                                if (dataName.ToLower() == global.registrationAccountName.ToLower())
                                                {

                                                    // Uses the same account;device;phone split as the
                                                    // login branch, but only the account name is echoed
                                                    // back.
                                                    string[] loginV = dataValue.Split(';');
                                                    if (loginV.Length > 0)
                                                    {
                                                        memberShip.account.accountName = loginV[0];
                                                    }
                                                    if (loginV.Length > 1)
                                                    {
                                                        memberShip.deviceID = loginV[1];
                                                    }
                                                    if (loginV.Length > 2)
                                                    {
                                                        memberShip.account.phoneNumber = loginV[2];
                                                    }
                                                    myResult = memberShip.account.accountName;
                                                }
                                                else if (dataName.ToLower() == "phonenumber")
                                                {
                                                    memberShip.account.phoneNumber = dataValue;
                                                    myResult = dataValue;
                                                }
                                                else if (dataName.ToLower() == "lastname")
                                                {
                                                    memberShip.account.lastName = dataValue;
                                                    myResult = dataValue;
                                                }
                                                else if (dataName.ToLower() == "firstname")
                                                {
                                                    memberShip.account.firstName = dataValue;
                                                    myResult = dataValue;
                                                }
                                                else if (dataName.ToLower() == "email")
                                                {
                                                    memberShip.account.email = dataValue;
                                                    myResult = dataValue;
                                                }
                                                else if (dataName.ToLower() == "submit") // Sumbit button
                                                {
                                                    // The submit entry carries which button was pressed.
                                                    // Submit sends the collected request for approval if
                                                    // an account name is present. Cancel only returns to
                                                    // the previous view, keeping the entered data.
                                                    if (dataValue.ToLower() == "submit")
                                                    {
                                                        if (!String.IsNullOrEmpty(memberShip.account.accountName))
                                                        {
                                                            // Each of the three known outcomes gets its own
                                                            // message, and only success also sends the client
                                                            // back. Any other response value writes nothing.
                                                            global.registrationResponse result = UserApproveProcess.SubmitMemberShipRequest(memberShip);
                                                            // 0: sucessfully handle registration
                                                            // 1: has already recieved duplicated registration (IP duplicated), 
                                                            // 2: already approved (in the approved list).
                                                            if (result == global.registrationResponse.success)
                                                            {
                                                                _TextXmlWriter.WriteElementString(messageTag, "Received registration request. Wait for approval.");
                                                                requestPage = "back";
                                                            }
                                                            else if (result == global.registrationResponse.duplicateRequest)
                                                            {
                                                                _TextXmlWriter.WriteElementString(messageTag, "Duplicate request.");
                                                            }
                                                            else if (result == global.registrationResponse.alreadyRegistered)
                                                            {
                                                                _TextXmlWriter.WriteElementString(messageTag, "You are already registered.");
                                                            }

                                                            // IMPORTANT: when accounting memberRequest with user IP, we should not clean memberShip.account info because IP is not changed.
                                                            // However, either approve or cancel, we shoudl clean the local memberShip info. Refer to the switch.viewTrigger code.
                                                        }
                                                        else
                                                        {
                                                            _TextXmlWriter.WriteElementString(messageTag, "Account Name cannot be empty.");
                                                        }
                                                    }
                                                    else if (dataValue.ToLower() == "cancel")
                                                    {
                                                        // keep's all info.
                                                        requestPage = "back";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other view goes to the host: the converted
                                                // value is stored, then read back so the reply
                                                // carries what the host now holds. An exception
                                                // writes a message and stops processing further data
                                                // elements.
                                                try
                                                {
                                                    dataServices.clientSetData(clientIP, viewName, dataName, uploadData);
                                                    myResult = dataServices.getData(clientIP, viewName, dataName);
                                                }
                                                catch (Exception ex)
                                                {
                                                    _TextXmlWriter.WriteElementString(messageTag, "Error trying to set data on the hosting Windows application. \n\nError: " + ex.Message);
                                                    break;
                                                }
                                                _TextXmlWriter.WriteAttributeString(modeTag, "set");
                                            }
                                        }
                                        else
                                        {
                                            _TextXmlWriter.WriteElementString(messageTag, "Cannot set {0} due to missing dataValue or dataType.", dataName);
                                        }
                                    }
                                    else if (mode.ToLower() == "get")
                                    {
                                        // Reads never touch the host for the login view. Its value
                                        // stays null and is therefore reported as an empty string.
                                        if (viewName == global.loginViewName)
                                        {
                                            // nothing to read for the login view.
                                        }
                                        else if (viewName == global.registrationViewName) // get data for registration view.
                                        {
                                            // Registration reads return the pending request's
                                            // fields, and any unknown name returns an empty
                                            // string.
                                            if (dataName.ToLower() == global.registrationAccountName.ToLower())
                                            {
                                                myResult = memberShip.account.accountName;
                                            }
                                            else if (dataName.ToLower() == "phonenumber")
                                            {
                                                myResult = memberShip.account.phoneNumber;
                                            }
                                            else if (dataName.ToLower() == "lastname")
                                            {
                                                myResult = memberShip.account.lastName;
                                            }
                                            else if (dataName.ToLower() == "firstname")
                                            {
                                                myResult = memberShip.account.firstName;
                                            }
                                            else if (dataName.ToLower() == "email")
                                            {
                                                myResult = memberShip.account.email;
                                            }
                                            else if (dataName.ToLower() == "viewtrigger_registration")
                                            {
                                                // in viewTrigger control, if the name is viewTrigger_abcd, where abcd part is parameter.
                                                // in this case, abcd is Registration, server only need to know the trigger is on Registration view.
                                                // so parameter is not printed.
                                                myResult = memberShip.viewTrigger;

                                                // after server is notified viewTrigger is submited, to avoid memberShip/regisrationRequest contaminate next time.
                                                // we need to cleanup memberShip from dictionary because the memberShip from the same ip it is not correct for next time.
                                                _memberShipRequestList.TryRemove(clientIP, out _);
                                            }
                                            else
                                            {
                                                myResult = "";
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Other views read the current value from the host.
                                                // A failure writes a message and ends the loop.
                                                myResult = dataServices.getData(clientIP, viewName, dataName);
                                            }
                                            catch (Exception ex)
                                            {
                                                _TextXmlWriter.WriteElementString(messageTag, "Error trying to get data from the hosting Windows application. The application is not launched.\n\nError: " + ex.Message);
                                                break;
                                            }
                                        }
                                        _TextXmlWriter.WriteAttributeString(modeTag, "get");
                                    }
                                    // Delete is tested with a separate if, but a mode can match
                                    // only one of set, get and delete. Any other mode falls
                                    // through and writes a data element with an empty value and
                                    // type string.
                                    if (mode.ToLower() == "delete")
                                    {
                                        if (dataRequestNode.GetElementsByTagName(dataTypeTag) == null || dataRequestNode.GetElementsByTagName(dataTypeTag)[0] == null) { _TextXmlWriter.WriteEndElement(); continue; }
                                        String dataType = dataRequestNode.GetElementsByTagName(dataTypeTag)[0].InnerText;

                                        if (dataRequestNode.GetElementsByTagName(dataValueTag) == null) { _TextXmlWriter.WriteEndElement(); continue; }
                                        String dataValue = dataRequestNode.GetElementsByTagName(dataValueTag)[0].InnerText;
                                        // Unlike set, delete also rejects an empty dataValue. The
                                        // type is resolved from the host's current value as for
                                        // set; then the value goes to clientDeleteData and
                                        // whatever remains is read back.
                                        if (!String.IsNullOrEmpty(dataValue))
                                        {
                                            try
                                            {
                                                myResult = dataServices.getData(clientIP, viewName, dataName);
                                            }
                                            catch {
                                            }

                                            if (myResult != null) // cast the original data type.
                                            {
                                                string listType = getDataType(myResult);
                                                if (listType != "object")
                                                {
                                                    dataType = listType;
                                                }
                                                else if (String.IsNullOrEmpty(dataType))
                                                {
                                                    dataType = "string";
                                                }
                                            }
                                            Object deleteData = castDataValue(dataValue, dataType);
                                            try
                                            {
                                                dataServices.clientDeleteData(clientIP, viewName, dataName, deleteData);
                                                myResult = dataServices.getData(clientIP, viewName, dataName);
                                            }
                                            catch (Exception ex)
                                            {
                                                _TextXmlWriter.WriteElementString(messageTag, "Error trying to delete data on the hosting Windows application. The application is not launched.\n\nError: " + ex.Message);
                                                break;
                                            }
                                            _TextXmlWriter.WriteAttributeString(modeTag, "delete");
                                        }
                                        else
                                        {
                                            _TextXmlWriter.WriteElementString(messageTag, "Cannot delete {0} due to missing dataValue or dataType.", dataName);
                                        }
                                    }


                                    // Every completed reply data element ends with the name, the
                                    // resulting value as text (empty when null), and its type from
                                    // getDataType (string when null).
                                    _TextXmlWriter.WriteElementString(dataNameTag, dataName);
                                    _TextXmlWriter.WriteElementString(dataValueTag, myResult != null ? myResult.ToString() : "");
                                    _TextXmlWriter.WriteElementString(dataTypeTag, myResult != null ? getDataType(myResult) : "string");
                                    _TextXmlWriter.WriteEndElement();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception inside a data request, including a failed cast, is
                                // written in full with its stack trace, and the loop stops.
                                _TextXmlWriter.WriteElementString(messageTag, ex.ToString()); break;
                            }
                        }
                    }
                }

                // These end-of-request steps run even when the loop stopped early or
                // clientBeginRequestData failed.
                try
                {
                    // automatically send/get data for the list objects pane.
                    dataServices.clientEndRequestData(clientIP, viewName);
                    // clientCheckViewChange reports a view the host wants the client to switch to.
                    String newViewTitle = dataServices.clientCheckViewChange(clientIP, viewName);

                    // A redirect chosen by this method wins over the host's view change. Either
                    // way, the host's flag is reset afterwards so the change is not reported
                    // again.
                    if (!String.IsNullOrEmpty(requestPage))
                    {
                        _TextXmlWriter.WriteElementString(nextViewTag, requestPage);
                    }
                    else if (!String.IsNullOrEmpty(newViewTitle))
                    {
                        _TextXmlWriter.WriteElementString(nextViewTag, newViewTitle);
                    }
                    dataServices.clientResetViewChange(clientIP, viewName);

                    // A pending host alert is sent as a message and reset only when it is
                    // non-empty, so each alert is delivered once.
                    String alertMessage = dataServices.clientCheckAlertMessage(clientIP, viewName);
                    if (!String.IsNullOrEmpty(alertMessage))
                    {
                        _TextXmlWriter.WriteElementString(messageTag, alertMessage);
                        dataServices.clientResetAlertMessage(clientIP, viewName);
                    }
                }
                catch (Exception ex)
                {
                    _TextXmlWriter.WriteElementString(messageTag, "Exception occurs when End data request. Error:" + ex.Message);
                }

                // Close is attempted only if the channel opened. If Close throws, Abort tears the
                // channel down without waiting.
                if (dataServices != null && dataServices.State == CommunicationState.Opened)
                {
                    try
                    {
                        dataServices.Close();
                    }
                    catch
                    {
                        dataServices.Abort();
                    }
                }
                _TextXmlWriter.WriteEndElement();
                // WriteEndDocument closes any elements still open, so the reply stays well-formed
                // even after a break inside a data element.
                _TextXmlWriter.WriteEndDocument();
                _TextXmlWriter.Flush();
                // The status is 200 whatever happened above; errors travel inside the reply as
                // message elements.
                WebOperationContext.Current.OutgoingResponse.StatusCode = System.Net.HttpStatusCode.OK;
                // The stream is rewound so the reader starts from the first byte written.
                _MemoryStream.Position = 0;
                StreamReader _TextReader = new StreamReader(_MemoryStream, Encoding.UTF8);

                // We should return the date that we modify plus the updated date from other sources during the client and the host is talking.
                string responseData = _TextReader.ReadToEnd();
                _TextXmlWriter.Close();
                _TextReader.Close();
                _MemoryStream.Close();
                return responseData;
            }
        }

        /// <summary>
        /// Maps a page name to a full path under the current working directory, or returns null
        /// when the result lies outside it. Example: with base C:\app\, views\Main.xml gives
        /// C:\app\views\Main.xml, which is returned, while ..\other.xml gives C:\other.xml, so null
        /// is returned.
        /// </summary>
        private static string resolvePagePath(string pageName)
        {
            string baseDir = Path.GetFullPath(Environment.CurrentDirectory);
            // The trailing separator makes the prefix test match whole directory names. With base
            // C:\app, this keeps C:\app2\x.xml from being accepted.
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, pageName));
            // The prefix comparison ignores case.
            return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// Maps a value's runtime type to the name used in the reply's dataType element. short
        /// reports as int, long as long, and any array as array. Types not listed, such as decimal
        /// or char, fall back to string.
        /// </summary>
        private string getDataType(object o)
        {
            if (o is int || o is short)
                return "int";
            else if (o is float)
                return "float";
            else if (o is double)
                return "double";
            if (o is long)
                return "long";
            else if (o is System.Array)
                return "array";
            else if (o is string || o is System.String)
                return "string";
            else if (o is bool || o is System.Boolean)
                return "bool";


            return "string";
        }

        /// <summary>
        /// Converts posted text to the type named by dataTypeString, matched without regard to
        /// case. Unknown names return the text unchanged. Parse failures throw FormatException to
        /// the caller.
        /// </summary>
        private object castDataValue(string dataValueString, string dataTypeString)
        {
            switch (dataTypeString.ToLower())
            {
                case "int":
                    // Integers are parsed as double and then truncated toward zero, so 3.7 becomes
                    // 3 and -3.7 becomes -3. double.Parse follows the current culture, so the
                    // decimal separator it accepts depends on the machine's settings.
                    return (Int32)(double.Parse(dataValueString)); // int is 32 bits in C#. Int64 is 64-bit long in C#
                case "long":
                    return (Int64)(double.Parse(dataValueString));
                case "float":
                    return float.Parse(dataValueString);
                case "double":
                    return double.Parse(dataValueString);
                case "bool":
                    // Convert.ToBoolean accepts True or False in any letter case and throws
                    // FormatException for anything else, such as 1 or yes. Both bool and boolean
                    // map here.
                    return Convert.ToBoolean(dataValueString);
                case "boolean":
                    return Convert.ToBoolean(dataValueString);
                default:
                    return dataValueString;
            }
        }

        /// <summary>
        /// This is the port of the host application's net.tcp endpoint. A change applies only to
        /// clients created afterwards, because dataExchangeClient reads the value each time it
        /// builds an address.
        /// </summary>
        public static string dataService_PortNumber
        {
            get
            {
                return _dataService_PortNumber;
            }
            set
            {
                _dataService_PortNumber = value;
            }
        }

        /// <summary>
        /// Static map from each address that passed isAuthorized to an object.
        /// </summary>
        private static ConcurrentDictionary<string, Object> _lockControl = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// Static initializers run in textual order, so defaultPortNumber is already set when the
        /// next field copies it.
        /// </summary>
        private static string defaultPortNumber = global.defaultDataPortNumber;
        private static string _dataService_PortNumber = defaultPortNumber;
        /// <summary>
        /// Holds the addresses that have logged in: the login branch adds them, logout removes
        /// them, and isAuthorized consults them when login is required. It is public and static,
        /// and every access in this class locks on the list itself.
        /// </summary>
        public static List<String> ApproveIP = new List<string>();

        public static string dataServices_Endpointaddress()
        {
            return "net.tcp://localhost:" + _dataService_PortNumber + "/iphone/";
        }

        //dataExchangeClient
        public static DataExchangeClient dataExchangeClient()
        {            
            // Each call returns a new client with a default NetTcpBinding. The caller owns it and
            // has to close or abort it, as sendDataRequestToServices does.
            return new DataExchangeClient(new NetTcpBinding(), new EndpointAddress(dataServices_Endpointaddress()));
        }

        /// <summary>
        /// Holds the page each address asked for before being sent the login view. It is emptied
        /// when the caller is authorized and read after a successful login.
        /// </summary>
        private ConcurrentDictionary<String, String> requestPageBeforeLogin = new ConcurrentDictionary<String, String>();
        /// <summary>
        /// Static per-address lock objects used by the page and data handlers. Entries are created
        /// on first use.
        /// </summary>
        private static ConcurrentDictionary<String, Object> lockObjectList = new ConcurrentDictionary<String, Object>();
        /// <summary>
        /// Returns the remote address of the current call from the WCF message properties. All
        /// per-client state is keyed by this string, so clients that share one address also share
        /// state and a lock.
        /// </summary>
        private string getClientIP()
        {
            OperationContext context = OperationContext.Current;

            MessageProperties prop = context.IncomingMessageProperties;

            RemoteEndpointMessageProperty endpoint =
              prop[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;

            return endpoint.Address;
        }

        /// <summary>
        /// Lists the base addresses of the host serving the current call. The cast expects a
        /// WebServiceHost and throws InvalidCastException for any other host type.
        /// </summary>
        private List<Uri> getBaseAddress()
        {
            //Obtain base addresses as Uri objects
            OperationContext context = OperationContext.Current;
            List<Uri> baseAddresses = new List<Uri>();
            baseAddresses.AddRange(((WebServiceHost)context.Host).BaseAddresses);

            return baseAddresses;
        }
    }
}
