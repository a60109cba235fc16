/*
 * Keeps a separate copy of a semicolon-separated item list and a selected item for each client IP,
 * and answers the data exchange service's get, set and delete events from those copies. The
 * constructor posts empty starting values and subscribes the three handlers. Each handler takes
 * the shared lock, looks up or creates the caller's record, reads or changes it, posts any result
 * back to that client only and shows it in the form's text boxes. Because records are keyed by IP,
 * a deletion on one device leaves the lists of other devices unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RALVAVAN.WCF;

namespace Demo_1
{
    public partial class Form1 : Form
    {
        private const string myViewName = "my dynamic section";
        private const string dataName_rowArray = "row array";
        private const string dataName_selectedItem = "selected item";
        private const string rowArray_init = "Apple;Orange;Plum";

        /// <summary>
        /// Guards the dictionary and the fields of every record; the handlers can run on threads
        /// other than the UI thread, as the Invoke check in UpdateTextGUIObject allows for.
        /// </summary>
        private object deviceDataLock = new object();

        /// <summary>
        /// Keyed by client IP; a record is created on first contact and is kept for the life of the
        /// form.
        /// </summary>
        private Dictionary<string, DeviceData> deviceDataDictionary = new Dictionary<string, DeviceData>();


        public Form1()
        {
            InitializeComponent();

            // This is initialization. Must be done always.
            DataExchangeService.servicePostData(myViewName, dataName_rowArray, "");
            DataExchangeService.servicePostData(myViewName, dataName_selectedItem, "");
            DataExchangeService.clientSetData_ID_Event += new DataExchangeService.ClientSetData_ID_Delegate(DataExchangeService_clientSetData_ID_Event);
            DataExchangeService.clientDeleteData_ID_Event += new DataExchangeService.ClientDeleteData_ID_Delegate(DataExchangeService_clientDeleteData_ID_Event);

            // Only sets what the form shows at start; each new record takes the same starting list
            // from the constant on its own.
            textBox_rowArray.Text = rowArray_init;

            DataExchangeService.clientGetData_ID_Event += new DataExchangeService.ClientGetData_ID_Delegate(DataExchangeService_clientGetData_ID_Event);
 
        }


        /// <summary>
        /// Answers with the asking client's own copy; a data name other than the two known ones
        /// gets no reply at all.
        /// </summary>
        void DataExchangeService_clientGetData_ID_Event(string clientIP, string viewName, string dataName, long processID)
        {
            DeviceData deviceData;
            lock (deviceDataLock)
            {
                deviceData = getDeviceData(clientIP);

                if (dataName == dataName_rowArray)
                {
                    DataExchangeService.servicePostData(clientIP, myViewName, dataName, deviceData.rowArray);

                    UpdateTextGUIObject(textBox_rowArray, deviceData.rowArray);
                }
                else if (dataName == dataName_selectedItem)
                {
                    DataExchangeService.servicePostData(clientIP, myViewName, dataName, deviceData.selectedData);

                    UpdateTextGUIObject(textBox_selectedItem, deviceData.selectedData);
                }
            }
        }

        /// <summary>
        /// Only a selection in this view is stored, and it goes into the caller's record alone, so
        /// other devices keep their selections.
        /// </summary>
        void DataExchangeService_clientSetData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            DeviceData deviceData;
            lock (deviceDataLock)
            {
                deviceData = getDeviceData(clientIP);

                //When app clients tap on an item of the table to select it,
                //each client uses this function to update its selectedData.

                if (viewName == myViewName && dataName == dataName_selectedItem)
                {
                    deviceData.selectedData = (string)dataValue;

                    UpdateTextGUIObject(textBox_selectedItem, (string)dataValue);
                }
            }
        }


        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke, which waits until
        /// the UI thread has set the text.
        /// </summary>
        private void UpdateTextGUIObject(object guiObject, string stringValue)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => UpdateTextGUIObject(guiObject, stringValue)));
                return; 
            }

            if (guiObject is TextBox)
            {
                ((TextBox)guiObject).Text = stringValue;
            }
            else if (guiObject is RichTextBox)
            {
                ((RichTextBox)guiObject).Text = stringValue;
            }
        }





        //When app clients use a swipe (to the left) on their apps to delete an item from the table, 
        //the DataExchangeService will call this function with parameter dataValue containing the
        //string to be removed from data record rowArray.

        void DataExchangeService_clientDeleteData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            DeviceData deviceData;
            lock (deviceDataLock)
            {
                deviceData = getDeviceData(clientIP);

                if (dataValue != null && ((string)dataValue).Length > 0 && dataName == dataName_rowArray)
                {
                    // Worked example on "Apple;Orange;Plum" deleting "Orange": i is 6 and the next
                    // ';' is at 12, so Remove(6, 7) drops "Orange;" and leaves "Apple;Plum".
                    int i = deviceData.rowArray.IndexOf((string)dataValue);

                    if (i > -1)
                    {
                        int j = deviceData.rowArray.IndexOf(';', i);

                        // For the last item there is no ';' after it. Deleting "Plum" gives i 13
                        // and j 16, and Remove(13, 4) leaves "Apple;Orange;", which TrimEnd turns
                        // into "Apple;Orange".
                        if (j < 0)
                            j = deviceData.rowArray.Length - 1;

                        //Note that each device keeps its own data, so different devices 
                        //may delete different rows independently.

                        string newRowArrayValue = deviceData.rowArray.Remove(i, j - i + 1).Trim().TrimEnd(';');

                        deviceData.rowArray = newRowArrayValue;

                        // The shortened list goes only to the device that swiped.
                        DataExchangeService.servicePostData(clientIP, myViewName, dataName_rowArray, newRowArrayValue);

                        UpdateTextGUIObject(textBox_rowArray, newRowArrayValue);
                    }
                    else
                    {
                        // The item is not in this device's list: nothing is posted, and the box is
                        // refreshed with the unchanged list.
                        UpdateTextGUIObject(textBox_rowArray, deviceData.rowArray);
                    }
                }
            }
        }

        private void textBox_rowArray_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox_selectedItem_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no locking of its own; each of the three handlers calls it while holding
        /// deviceDataLock.
        /// </summary>
        private DeviceData getDeviceData(string IPAddress)
        {
            if(deviceDataDictionary.ContainsKey(IPAddress))
            {
                return deviceDataDictionary[IPAddress];
            }
            else
            {
                DeviceData deviceData = new DeviceData();
                deviceDataDictionary.Add(IPAddress, deviceData);
                return deviceData;
            }
        }

        internal class DeviceData
        {
            /// <summary>
            /// Every new device starts from the same list and selection.
            /// </summary>
            public string rowArray = rowArray_init;
            public string selectedData = "Apple";
        }


    }
}
