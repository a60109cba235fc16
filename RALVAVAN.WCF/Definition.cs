/*
 * Keeps a process-wide, in-memory store of named values grouped by client IP and view, and exposes
 * it to WCF clients and, through static methods, to host code. Host code seeds a template under
 * defaultIPForExposedVariables by posting with no client IP. The first time a client calls in,
 * AddNewClientConnection copies that template into the client's own branch, and later client reads
 * and writes touch only that branch. Each client call picks up the process ID saved by
 * clientBeginRequestData and raises a static event carrying it, so subscribers can react to gets,
 * sets and deletes. Two reserved data names hold a pending view change and an alert message, which
 * clients poll and then reset. All shared state is static, so every service instance the host
 * creates sees the same data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.ServiceProcess;
using System.ServiceModel.PeerResolvers;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Security;
using System.ServiceModel.Activation;




namespace RALVAVAN.WCF
{
    /// <summary>
    /// Wraps a string list so it can travel as a data contract; KnownType registers
    /// List&lt;string&gt; with the serializer.
    /// </summary>
    [DataContract(Namespace = "http://RALVAVAN.WCF")]
    [KnownType(typeof(List<string>))]
    public class Listing
    {
        /// <summary>
        /// The only serialized member; the constructor assigns the caller's list reference as is,
        /// so a null list stays null.
        /// </summary>
        [DataMember]
        public List<string> items;

        public Listing(List<string> list)
        {
            this.items = list;
        }
    }

    /// <summary>
    /// Instance methods serve WCF client calls, and static methods let host code post values, read
    /// values and request view changes or alerts without going through WCF.
    /// </summary>
    public class DataExchangeService : DataExchangeServiceInterface
    {
        /// <summary>
        /// Key of the template branch in viewDict_multiuser. Posting or reading with a null or
        /// empty client IP lands here, and getDataNameList lists names only from this branch.
        /// </summary>
        const string defaultIPForExposedVariables = "127.0.0.1";

        /// <summary>
        /// Reserved data names. clientSetData writes them for any listed view even when the
        /// template lacks them, and writing them never raises clientSetData_ID_Event.
        /// </summary>
        public const string dataName_nextViewName = "__nextViewName__";
        public const string dataName_alertMessage = "__alertMessage__";

        /// <summary>
        /// When true, clientBeginRequestData and getData report through dataExchangeErrorEvent and
        /// return early. clientCheckViewChange and clientCheckAlertMessage also stop, because they
        /// read through getData.
        /// </summary>
        private static bool _disableGetData = false;
        public static bool disableGetData
        {
            set
            {
                _disableGetData = value;
            }
            get
            {
                return _disableGetData;
            }
        }

        /// <summary>
        /// When true, clientSetData and clientDeleteData report an error and return without
        /// writing. The two reset calls are blocked as well, because they go through clientSetData.
        /// </summary>
        private static bool _disableSetData = false;
        public static bool disableSetData
        {
            set
            {
                _disableSetData = value;
            }
            get
            {
                return _disableSetData;
            }
        }


        /// <summary>
        /// Three levels: client IP, then view name, then data name mapped to a DataNode. This
        /// dictionary is also the lock object for its own contents and for ConnectingIPs.
        /// </summary>
        protected static Dictionary<string, Dictionary<string, Dictionary<string, DataNode>>> viewDict_multiuser = new Dictionary<string, Dictionary<string, Dictionary<string, DataNode>>>();
        protected static Dictionary<string, System.Threading.Timer> IPNeedsToWaitList = new Dictionary<string, System.Threading.Timer>();
        /// <summary>
        /// Client IPs that already have their own branch. Being listed here makes later calls skip
        /// AddNewClientConnection, and the broadcast form of servicePostData writes to each entry.
        /// </summary>
        public static List<string> ConnectingIPs = new List<string>();

        public static bool needToCheckServiceReadiness = false;

        public static event clientBeginRequestData_ID_Delegate clientBeginRequestData_ID_Event;
        public static event clientEndRequestData_ID_Delegate clientEndRequestData_ID_Event;

        public static event ClientGetData_ID_Delegate clientGetData_ID_Event;
        public static event ClientSetData_ID_Delegate clientSetData_ID_Event;
        public static event ClientDeleteData_ID_Delegate clientDeleteData_ID_Event;

        /// <summary>
        /// Last ID created by clientBeginRequestData for each client IP, guarded by its own lock.
        /// The other client calls reuse it, so events from one request round share an ID.
        /// </summary>
        protected static Dictionary<string, long> processID_multiuser = new Dictionary<string, long>();
      
        public static event DataExchangeErrorDelegate dataExchangeErrorEvent;

        /// <summary>
        /// Subscribes an empty handler to each event so the service can raise them without null
        /// checks; raising an event with no subscribers would throw NullReferenceException.
        /// </summary>
        static DataExchangeService()
        {
            dataExchangeErrorEvent += new DataExchangeErrorDelegate(DataExchangeService_dataExchangeErrorEvent);
            clientBeginRequestData_ID_Event += new clientBeginRequestData_ID_Delegate(DataExchangeService_clientBeginRequestData_ID_Event);
            clientEndRequestData_ID_Event += new clientEndRequestData_ID_Delegate(DataExchangeService_clientEndRequestData_ID_Event);
            clientGetData_ID_Event += new ClientGetData_ID_Delegate(DataExchangeService_clientGetData_ID_Event);
            clientSetData_ID_Event += new ClientSetData_ID_Delegate(DataExchangeService_clientSetData_ID_Event);
            clientDeleteData_ID_Event += new ClientDeleteData_ID_Delegate(DataExchangeService_clientDeleteData_ID_Event);  
        }
        static void DataExchangeService_clientEndRequestData_ID_Event(string clientIP, string viewName, long processID)
        {
        }
        static void DataExchangeService_clientBeginRequestData_ID_Event(string clientIP, string viewName, long processID)
        {
        }

        static void DataExchangeService_clientDeleteData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            // After any delete, the next clientCheckViewChange for this client and view returns
            // "self", so the deleting client is asked to reload its current view.
            serviceRequestViewChange(clientIP, viewName, "self");
        }

        static void DataExchangeService_clientSetData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
        }
        public delegate void ClientGetData_ID_Delegate(string clientIP, string viewName, string dataName, long processID);

        static void DataExchangeService_clientGetData_ID_Event(string clientIP, string viewName, string dataName, long processID)
        {
        }
        void DataExchangeService_clientGetDataEvent(string clientIP, string viewName, string dataName)
        {
        }

        static void DataExchangeService_dataExchangeErrorEvent(string clientIP, string viewName, string dataName, string errorMessage)
        {
        }

        /// <summary>
        /// Returns the view names of the first IP branch the enumeration reaches that is non-null,
        /// relying on every client sharing one view set. Returns null when the store has no
        /// entries.
        /// </summary>
        public Listing getViewNameList()
        {
            //here we assume all client interface setting is the same
            if (viewDict_multiuser != null)
            {
                lock (viewDict_multiuser)
                {
                    foreach (string o_ip in viewDict_multiuser.Keys)
                    {
                        if (viewDict_multiuser[o_ip] != null)
                        {
                            return new Listing(new List<string>(viewDict_multiuser[o_ip].Keys));
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Reads only the template branch, so a data name is listed only if host code posted or
        /// read it with no client IP. Returns null if the template or the view is absent.
        /// </summary>
        public Listing getDataNameList(string viewName)
        {
            lock (viewDict_multiuser)
            {
                if (viewDict_multiuser.ContainsKey(DataExchangeService.defaultIPForExposedVariables))
                {
                    if (viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables] != null)
                    {
                        if (viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables].ContainsKey(viewName))
                        {
                            if (viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables][viewName] != null)
                            {
                                return new Listing(new List<string>(viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables][viewName].Keys));
                            }
                        }
                    }

                }
            }
            return null;
        }
        void DataExchangeService_clientSetDataEvent(string clientIP, string viewName, string dataName, object dataValue)
        {
        }

        /// <summary>
        /// Gives a new client its own copy of the template. The IP is recorded, an empty branch is
        /// created if missing, and each template node the client lacks is copied with
        /// DataNode.Clone. Names the client already holds keep their values, and null template
        /// nodes are skipped. The copy is member-wise, so both nodes point at the same value object
        /// until one of them is assigned a new value.
        /// </summary>
        void AddNewClientConnection(string clientIP)
        {
            lock (viewDict_multiuser)
            {
                // Checked under the lock so two concurrent first calls from one IP cannot both
                // register it.
                if (!DataExchangeService.ConnectingIPs.Contains(clientIP))
                {
                    DataExchangeService.ConnectingIPs.Add(clientIP);

                    if (!DataExchangeService.viewDict_multiuser.ContainsKey(clientIP))
                    {
                        DataExchangeService.viewDict_multiuser.Add(clientIP, new Dictionary<string, Dictionary<string, DataNode>>());
                    }

                    if (DataExchangeService.viewDict_multiuser.ContainsKey(DataExchangeService.defaultIPForExposedVariables))
                    {
                        DataNode tmp = null;

                        foreach (string viewName in DataExchangeService.viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables].Keys)
                        {
                            if (!DataExchangeService.viewDict_multiuser[clientIP].ContainsKey(viewName))
                            {
                                DataExchangeService.viewDict_multiuser[clientIP].Add(viewName, new Dictionary<string, DataNode>());
                            }

                            foreach (string dataName in DataExchangeService.viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables][viewName].Keys)
                            {

                                if (!DataExchangeService.viewDict_multiuser[clientIP][viewName].ContainsKey(dataName))
                                {
                                    tmp = DataExchangeService.viewDict_multiuser[DataExchangeService.defaultIPForExposedVariables][viewName][dataName];
                                    if (tmp != null)
                                    {
                                        DataExchangeService.viewDict_multiuser[clientIP][viewName].Add(dataName, tmp.Clone());
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Starts a request round by storing a new ID for any non-null IP, even before the disable
        /// check, so a refused round still replaces the old ID. A null or empty IP then returns
        /// with no event. Otherwise the client is registered if new and
        /// clientBeginRequestData_ID_Event is raised. Exceptions from the handler are reported
        /// through dataExchangeErrorEvent instead of reaching the WCF caller.
        /// </summary>
        public void clientBeginRequestData(string clientIP,string viewName)
        {

            long processID = generateDelegateID();
            lock (processID_multiuser)
            {
                if (clientIP != null && DataExchangeService.processID_multiuser.ContainsKey(clientIP))
                {
                    DataExchangeService.processID_multiuser[clientIP] = processID;
                }
                else if (clientIP != null)
                {
                    DataExchangeService.processID_multiuser.Add(clientIP, processID);
                }
            }

            if (_disableGetData)
            {
                dataExchangeErrorEvent(clientIP, viewName, "", "Data Request is currently disabled.");
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(clientIP))
                {
                    return;

                }
                if (!DataExchangeService.ConnectingIPs.Contains(clientIP))
                {
                    AddNewClientConnection(clientIP);
                }

                clientBeginRequestData_ID_Event(clientIP, viewName,processID);
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(clientIP, viewName, "", "Function clientBeginRequestData Error:" + ex.Message + ".");
            }

        }

        public delegate void clientBeginRequestData_ID_Delegate(string clientIP, string viewName, long processID);

        /// <summary>
        /// Raises clientEndRequestData_ID_Event with the ID saved by the matching begin call, or
        /// with a fresh timestamp ID if none was saved. It leaves the saved ID in place and does
        /// not check disableGetData.
        /// </summary>
        public void clientEndRequestData(string clientIP, string viewName)
        {
            long processID = generateDelegateID();
            lock (processID_multiuser)
            {
                if (clientIP != null && DataExchangeService.processID_multiuser.ContainsKey(clientIP))
                {
                    processID = DataExchangeService.processID_multiuser[clientIP];
                }
            }

            try
            {
                if (string.IsNullOrEmpty(clientIP))
                {
                    return;

                }
                clientEndRequestData_ID_Event(clientIP, viewName, processID);
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(clientIP, viewName, "", "Function clientBeginRequestData Error:" + ex.Message + ".");
            }
        }

        public delegate void clientEndRequestData_ID_Delegate(string clientIP, string viewName, long processID);

        /// <summary>
        /// Returns the value from the caller's own branch. The result is null when the IP is empty,
        /// the store is empty, get is disabled, the view or name is missing, or any step throws.
        /// clientGetData_ID_Event runs before the lookup, so a subscriber that posts a value for
        /// this client affects the value this same call returns.
        /// </summary>
        public object getData(string clientIP, string viewName, string dataName)
        {
            long processID = generateDelegateID();
            lock (processID_multiuser)
            {
                if (clientIP != null && DataExchangeService.processID_multiuser.ContainsKey(clientIP))
                {
                    processID = DataExchangeService.processID_multiuser[clientIP];
                }
            }

            if (_disableGetData)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Get data is currently disabled.");
                return null;
            }
            try
            {
                if (string.IsNullOrEmpty(clientIP))
                {
                    return null;

                }
                // An empty store means host code has not posted anything yet; the exception
                // becomes an error event and a null result.
                if (viewDict_multiuser.Count == 0)
                {
                    throw new Exception("Wait for service program to load...");
                }

                if (!DataExchangeService.ConnectingIPs.Contains(clientIP))
                {
                    AddNewClientConnection(clientIP);
                }


                clientGetData_ID_Event(clientIP, viewName, dataName,processID);

                lock (viewDict_multiuser)
                {

                    // The client's branch exists once the client has been registered above.
                    if (viewDict_multiuser[clientIP].ContainsKey(viewName))
                    {

                        if (viewDict_multiuser[clientIP][viewName].ContainsKey(dataName))
                        {
                            return viewDict_multiuser[clientIP][viewName][dataName].dataValue;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Function getData Error:" + ex.Message + ".");

            }

            return null;
        }


        public delegate void ClientSetData_ID_Delegate(string clientIP, string viewName, string dataName, object dataValue,long processID);


        /// <summary>
        /// Writes into the caller's branch only when the view appears in getViewNameList. The two
        /// reserved names are written directly, while any other name must already be listed in the
        /// template for that view, or the call does nothing. Only ordinary names raise
        /// clientSetData_ID_Event, and the event fires after the value is stored.
        /// </summary>
        public void clientSetData(string clientIP, string viewName, string dataName, object dataValue)
        {
            long processID = generateDelegateID();
            lock (processID_multiuser)
            {
                if (clientIP != null && DataExchangeService.processID_multiuser.ContainsKey(clientIP))
                {
                    processID = DataExchangeService.processID_multiuser[clientIP];
                }
            }
            if (_disableSetData)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Set Data is currently disable.");
                return;
            }
            try
            {

                if (string.IsNullOrEmpty(clientIP))
                {
                    return;

                }
                if (viewDict_multiuser.Count == 0)
                {
                    throw new Exception("Wait for service program to load...");
                }

                if (!DataExchangeService.ConnectingIPs.Contains(clientIP))
                {
                    AddNewClientConnection(clientIP);
                }


                // Both lists come from the shared lookups above; a null result from either makes
                // the .items access throw, which the catch reports.
                List<string> viewNameList = this.getViewNameList().items;

                if (viewNameList.Contains(viewName))
                {
                    List<string> dataNameList = this.getDataNameList(viewName).items;

                    if (dataName == dataName_nextViewName)
                    {
                        servicePostData(clientIP, viewName, dataName, dataValue);

                    }
                    else if (dataName == dataName_alertMessage)
                    {
                        servicePostData(clientIP, viewName, dataName, dataValue);
                    }
                    else
                    {
                        if (dataNameList.Contains(dataName))
                        {
                            servicePostData(clientIP, viewName, dataName, dataValue);

                            clientSetData_ID_Event(clientIP, viewName, dataName, dataValue,processID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Function clientSetData Error:" + ex.Message + ".");
            }
        }
        public delegate void ClientDeleteData_ID_Delegate(string clientIP, string viewName, string dataName,object dataValue, long processID);


        /// <summary>
        /// Applies the same gate as clientSetData: the set flag, a registered client, a listed view
        /// and a template-listed name. It then raises clientDeleteData_ID_Event. The node stays in
        /// the store, and the default handler requests a "self" view change for the client.
        /// </summary>
        public void clientDeleteData(string clientIP, string viewName, string dataName, object dataValue)
        {
            long processID = generateDelegateID();
            lock (processID_multiuser)
            {
                if (clientIP != null && DataExchangeService.processID_multiuser.ContainsKey(clientIP))
                {
                    processID = DataExchangeService.processID_multiuser[clientIP];
                }
            }

            if (_disableSetData)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Set Data is currently disable.");
                return;
            }
            try
            {

                if (string.IsNullOrEmpty(clientIP))
                {
                    return;

                }
                if (viewDict_multiuser.Count == 0)
                {
                    throw new Exception("Wait for service program to load...");
                }

                if (!DataExchangeService.ConnectingIPs.Contains(clientIP))
                {
                    AddNewClientConnection(clientIP);
                }


                List<string> viewNameList = this.getViewNameList().items;

                if (viewNameList.Contains(viewName))
                {
                    List<string> dataNameList = this.getDataNameList(viewName).items;


                    if (dataNameList.Contains(dataName))
                    {

                        lock(viewDict_multiuser[clientIP])
                        {
                        }
                        clientDeleteData_ID_Event(clientIP, viewName, dataName,dataValue,processID);

                    }

                    
                }
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(clientIP, viewName, dataName, "Function clientDeleteData Error:" + ex.Message + ".");
            }
        }


        /// <summary>
        /// Reads the pending next view for this client. The keywords self, refresh, back, pop, root
        /// and home match regardless of case and are returned unchanged. Any other name is trimmed
        /// and given an ".xml" suffix, and null is returned if that equals the current view file
        /// name, ignoring case. Example: viewName "main" with stored " Detail " gives "Detail.xml",
        /// while stored "MAIN" gives null because "MAIN.xml" matches "main.xml".
        /// </summary>
        public string clientCheckViewChange(string clientIP, string viewName)
        {
            string nextViewName = (string)getData(clientIP, viewName, dataName_nextViewName);

            if (!string.IsNullOrEmpty(nextViewName))
            {
                switch (nextViewName.ToLower())
                {
                    case "self":
                    case "refresh":
                    case "back":
                    case "pop":
                    case "root":
                    case "home":
                        break;
                    default:

                        string currentViewFileName = viewName;
                        nextViewName = nextViewName.Trim();
                        if (currentViewFileName != null)
                        {
                            if (!currentViewFileName.ToLower().EndsWith(".xml"))
                            {
                                currentViewFileName += ".xml";
                            }
                        }
                        if (!nextViewName.ToLower().EndsWith(".xml"))
                        {
                            nextViewName += ".xml";
                        }
                        if (nextViewName.ToLower() == currentViewFileName.ToLower())
                        {
                            nextViewName = null;
                        }
                        break;
                }

            }


            return nextViewName;
        }

        /// <summary>
        /// Clears the pending view change by writing null through clientSetData. It therefore does
        /// nothing while disableSetData is true or the view is unlisted.
        /// </summary>
        public void clientResetViewChange(string clientIP, string viewName)
        {
            clientSetData(clientIP, viewName, dataName_nextViewName, null);


        }
        /// <summary>
        /// Returns the raw alert string, which serviceRequestAlertMessage builds from the title and
        /// message joined by a semicolon.
        /// </summary>
        public string clientCheckAlertMessage(string clientIP, string viewName)
        {
            return (string)getData(clientIP, viewName, dataName_alertMessage);
        }

        /// <summary>
        /// Follows the same path as clientResetViewChange, for the alert entry.
        /// </summary>
        public void clientResetAlertMessage(string clientIP, string viewName)
        {
            clientSetData(clientIP, viewName, dataName_alertMessage, null);
        }




        /// <summary>
        /// Broadcast form. It writes the value into each connected client's branch, or into the
        /// template only when no client is connected yet. Clients that connect later copy the
        /// template, not these per-client values. The inner call takes the same lock again; Monitor
        /// locks are re-entrant, so this does not block.
        /// </summary>
        public static void servicePostData(string viewName, string dataName, object dataValue)
        {
            lock (viewDict_multiuser)
            {
                if (DataExchangeService.ConnectingIPs.Count > 0)
                {
                    foreach (string clientIP in DataExchangeService.ConnectingIPs)
                    {
                        servicePostData(clientIP, viewName, dataName, dataValue);
                    }
                }
                else
                {
                    servicePostData(null, viewName, dataName, dataValue);
                }
            }
        }
        /// <summary>
        /// Creates any missing IP, view or data level, then assigns the value and records the view
        /// and data names on the node. A null or empty IP writes to the template. Failures such as
        /// a null view or data name used as a dictionary key are reported through
        /// dataExchangeErrorEvent.
        /// </summary>
        public static void servicePostData(string clientIP, string viewName, string dataName, object dataValue)
        {
            string tempClientIP = !string.IsNullOrEmpty(clientIP) ? clientIP : DataExchangeService.defaultIPForExposedVariables;

            try
            {


                lock (viewDict_multiuser)
                {
                    if (!viewDict_multiuser.ContainsKey(tempClientIP))
                    {
                        viewDict_multiuser.Add(tempClientIP, new Dictionary<string, Dictionary<string, DataNode>>());
                    }

                    if (!viewDict_multiuser[tempClientIP].ContainsKey(viewName))
                    {
                        viewDict_multiuser[tempClientIP].Add(viewName, new Dictionary<string, DataNode>());
                    }


                    if (!viewDict_multiuser[tempClientIP][viewName].ContainsKey(dataName))
                    {
                        viewDict_multiuser[tempClientIP][viewName].Add(dataName, new DataNode());
                    }
                    viewDict_multiuser[tempClientIP][viewName][dataName].dataValue = dataValue;
                    viewDict_multiuser[tempClientIP][viewName][dataName].dataName = dataName;
                    viewDict_multiuser[tempClientIP][viewName][dataName].viewName = viewName;
                }
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(tempClientIP, viewName, dataName, "Function servicePostData Error:" + ex.Message + ".");
            }

        }

        /// <summary>
        /// Reads a value for host code and creates any missing levels along the way with a null
        /// value. Reading a new name with no client IP therefore adds it to the template, so it
        /// appears in getDataNameList and clients can set it. Returns null when the value is
        /// missing or the lookup fails.
        /// </summary>
        public static object serviceGetData(string clientIP, string viewName, string dataName)
        {
            string tempClientIP = !string.IsNullOrEmpty(clientIP) ? clientIP : DataExchangeService.defaultIPForExposedVariables;

            try
            {

                lock (viewDict_multiuser)
                {
                    if (!viewDict_multiuser.ContainsKey(tempClientIP))
                    {
                        viewDict_multiuser.Add(tempClientIP, new Dictionary<string, Dictionary<string, DataNode>>());
                    }

                    if (!viewDict_multiuser[tempClientIP].ContainsKey(viewName))
                    {
                        viewDict_multiuser[tempClientIP].Add(viewName, new Dictionary<string, DataNode>());
                    }


                    if (!viewDict_multiuser[tempClientIP][viewName].ContainsKey(dataName))
                    {
                        viewDict_multiuser[tempClientIP][viewName].Add(dataName, new DataNode());
                        viewDict_multiuser[tempClientIP][viewName][dataName].dataValue = null;
                    }
                    return viewDict_multiuser[tempClientIP][viewName][dataName].dataValue;
                }
            }
            catch (Exception ex)
            {
                dataExchangeErrorEvent(tempClientIP, viewName, dataName, "Function serviceGetData Error:" + ex.Message + ".");
            }

            return null;

        }

        /// <summary>
        /// Queues a view change for one client, or for the template when clientIP is null or empty.
        /// clientCheckViewChange returns it until clientResetViewChange clears it.
        /// </summary>
        public static void serviceRequestViewChange(string clientIP, string currentViewName, string nextViewName)
        {
            servicePostData(clientIP, currentViewName, dataName_nextViewName, nextViewName);
        }

        /// <summary>
        /// Example: title "Warning" and message "Disk full" store "Warning;Disk full".
        /// </summary>
        public static void serviceRequestAlertMessage(string clientIP, string viewName, string title, string message)
        {
            servicePostData(clientIP, viewName, dataName_alertMessage, title + ";" + message);
        }

        /// <summary>
        /// Example: Add(2, 3.5) writes both inputs and the result 5.5 to the console and returns
        /// 5.5.
        /// </summary>
        public double Add(double n1, double n2)
        {
            Console.WriteLine("Received Add({0},{1})", n1, n2);
            double result = n1 + n2;
            Console.WriteLine("Return: {0}", result);
            return result;
        }
        /// <summary>
        /// Formats the current local time as year, month, day, hour, minute, second and five
        /// fractional-second digits, giving a 19-digit number that fits in a long. Two calls within
        /// the same hundred-thousandth of a second produce the same ID.
        /// </summary>
        static long generateDelegateID()
        {

            
            string dateTimeString = string.Format("{0:yyyyMMddhhmmssfffff}", DateTime.Now);
            return Convert.ToInt64(dateTimeString);
        }

        public delegate void DataExchangeErrorDelegate(string clientIP, string viewName, string dataName, string errorMessage);
    }



    /// <summary>
    /// Holds one stored value together with its view and data names. The error field records
    /// whether the latest assignment changed the value's runtime type.
    /// </summary>
    public class DataNode : ICloneable
    {
        public string error = "";
        object _dataValue;
        public string dataName;
        public string viewName;
        /// <summary>
        /// Runtime type of the current value, or null when the value is null.
        /// </summary>
        public object type
        {
            get
            {
                if (_dataValue != null)
                {
                    return _dataValue.GetType();
                }
                return null;
            }
        }

        /// <summary>
        /// Skips the assignment when the new value is the same reference; comparison on object is
        /// by reference, so two separately boxed equal numbers count as different. Between two
        /// non-null values, a different type sets error and the same type clears it. When either
        /// side is null, error keeps its previous text. Example: 5 then "x" sets the message; "x"
        /// then "y" clears it.
        /// </summary>
        public object dataValue
        {
            get
            {
                return _dataValue;
            }
            set
            {
                if (value != this._dataValue)
                {
                    if (this._dataValue != null && value != null)
                    {
                        if (this._dataValue.GetType() != value.GetType())
                        {
                            error = "The newly assign data has a different data type from the old data. Potential data type miss match";
                        }
                        else
                        {
                            error = "";
                        }
                    }
                    this._dataValue = value;
                }
            }
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Member-wise copy used by AddNewClientConnection. Fields are copied, including the error
        /// text, but the referenced value object is shared, not duplicated.
        /// </summary>
        public virtual DataNode Clone()
        {
            return (DataNode)this.MemberwiseClone();
        }
    }
}
