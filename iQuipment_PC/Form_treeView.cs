/*
 * Shows a tree of view nodes beside a help browser pane, gates startup on a license check, and
 * self-hosts web services that the tree's panel-view node lists by URL. The constructor checks the
 * license, wires the event handlers, copies the loaded settings into menu check states, fills the
 * server-name menu with local addresses, adds a default group and starts the file download
 * service. After the first idle moment, OnLoaded requires a saved server name that matches a menu
 * item before it fills the keyboard combo box and calls hostServices. Every opened WebServiceHost
 * is kept in appSettings.hostList, which isUrlHosted, updatePanelUrl, closeAHostService and
 * closeAllHostService all read. Selecting a tree node maps its text to a help HTML file, which the
 * browser shows if the file exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net;
using System.Net.NetworkInformation;

using System.ServiceModel.Web;
using System.ServiceModel.Description;
using GlobalAndAppSettings;
using CherryTomato_Server;
using System.ServiceModel;
using RALVAVAN.iQuipment_PC.FileDownload;


namespace RALVAVAN.iQuipment_PC
{
    public partial class Form_treeView : Form
    {

        /// <summary>
        /// Created when the field initializes, so it exists before the constructor's license check
        /// runs; the same instance is used for the rest of the form's life.
        /// </summary>
        private MainForm licenseform = new MainForm(iQuipmentPackage.iQuipment);
        /// <summary>
        /// The constructor starts this service only when it reports a positive port number and a
        /// non-empty IP address.
        /// </summary>
        private FileDownload.HostingFileService fileDownloadHosting = new HostingFileService();


        //Stored copy of treeView
        System.Windows.Forms.TreeView xmlTreeViewSaved = new System.Windows.Forms.TreeView();

        /// <summary>
        /// constructure
        /// </summary>
        public Form_treeView()
        {

            // The result is kept in global.isLicensed, which Form_treeView_Load reads later to
            // decide whether to show the license holder's name.
            global.isLicensed= checkLicense();
            if (!global.isLicensed)
            {
                // Runs the license form in its own message loop; this call returns only after that
                // loop ends, and then an application exit is requested.
                Application.Run(licenseform);
                Application.Exit();
            }
            // Subscribed after the license check, so a license accepted while the trial form is
            // showing updates the license menu text through licenseform_validLicenseEvent.
            licenseform.validLicenseEvent+=new MainForm.ValidLicenseEventHandler(licenseform_validLicenseEvent);



            // Must run before any control member below is touched, because InitializeComponent
            // creates those controls.
            InitializeComponent();

            // The tree starts with one root node; updatePanelUrl searches under
            // xmlTreeView.Nodes[0], and AfterSelect matches this root text to show the general
            // tips page.
            TreeNode rootNode = new TreeNode(global.treeRootTag);
            xmlTreeView.Nodes.Add(rootNode);
            xmlTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(xmlTreeView_NodeMouseClick);
            xmlTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(xmlTreeView_NodeMouseDoubleClick);
            xmlTreeView.AfterSelect += new TreeViewEventHandler(xmlTreeView_AfterSelect);

            contextMenuStrip_rightMenu.ItemClicked +=new ToolStripItemClickedEventHandler(contextMenuStrip_rightMenu_ItemClicked);

            // Every entry and configuration panel starts hidden.
            hideAllBoxes();
            
            // Settings must be loaded before the menu check states below are read from them.
            appSettings.loadSettings();
            enableHttpsSSLToolStripMenuItem.Checked = appSettings.enableHttps;
            disableHTTPnoneSecureToolStripMenuItem.Checked = appSettings.disable_UnsecureHttp;
            // The separator and the secure-port menu item appear only when HTTPS is enabled.
            toolStripMenuItem_Ports_sep2.Visible = appSettings.enableHttps;
            editSecureServerPortToolStripMenuItem.Visible = appSettings.enableHttps;
            

            requiredLoginToolStripMenuItem.Checked = appSettings.requiredLogin;

            // At most one password-type item is checked; a stored type that matches neither value
            // leaves both unchecked.
            if (appSettings.passwordType == global.numberTypePassword)
            {
                ToolStripMenuItem_password_numbers.Checked = true;
            }
            
            else if (appSettings.passwordType == global.alphabetTypePassword)
            {
                ToolStripMenuItem_password_alphabets.Checked = true;
            }
            

            // An empty data port falls back to the default before it is passed to SelfHost further
            // down.
            if (String.IsNullOrEmpty(appSettings.theDataPort)) { appSettings.theDataPort = global.defaultDataPortNumber; }

            // The server-name menu has to be filled before OnLoaded searches it for the saved
            // server name.
            AddServerNameAndIPAddressToMenu();
            AddGroupsToMenu();


            // On application exit every hosted service in hostList is closed.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            
            this.selectServerNameToolStripMenuItem.DropDownItemClicked +=new ToolStripItemClickedEventHandler(selectServerNameToolStripMenuItem_DropDownItemClicked);

            // A close started by the user only hides the form; see Form_treeView_FormClosing.
            FormClosing+=new FormClosingEventHandler(Form_treeView_FormClosing);
            this.Resize += new EventHandler(Form_treeView_Resize);
            
            ShowInTaskbar = true;

            
            versionToolStripMenuItem.Text = "Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The tips page sits beside the executable and is loaded only if the file exists.
            string iquipmentTipsPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\" + iquipmentPC_tips;
            if (System.IO.File.Exists(iquipmentTipsPath))
            {
                webBrowser1.Navigate(@"file://" + iquipmentTipsPath);
            } 
			// The margins are set on the body of the loaded document, so they have to be applied
			// again each time a page finishes loading.
			webBrowser1.DocumentCompleted +=new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
			splitContainer1.SplitterDistance = splitDistance;
			splitContainer1.SplitterMoved +=new SplitterEventHandler(splitContainer1_SplitterMoved);
			Load +=new EventHandler(Form_treeView_Load);
			Activated +=new EventHandler(Form_treeView_Activated);

            // A default group name is added; addAGroupName ignores a name already in baseNameList,
            // so the list gets no duplicate on later launches. Its HTTP host is opened here, and
            // hostServices later skips that URL through isUrlHosted.
            addAGroupName("iphone");

            // The data port is handed to SelfHost before any host is opened.
            SelfHost.dataService_PortNumber = appSettings.theDataPort; 
            UserApproveProcess.loadSettings();

            // A failure to start the file service is only reported in a message box and the form
            // carries on; when the service is not running, the Activated handler paints the file
            // server menu item yellow.
            if (fileDownloadHosting.portNumber > 0 && fileDownloadHosting.IPAddress != null && fileDownloadHosting.IPAddress.Length > 0)
            {
				try {
					fileDownloadHosting.startServer();
				}
				catch (Exception ex) {
					string msg = "Encountered an issue while trying to launch the file service at " + fileDownloadHosting.baseUri_getFile() + ". Exception: " + ex.Message;
                    MessageBox.Show(msg);
				}
            }

			this.ToolStripMenuItem_fileServer.Click += new EventHandler(ToolStripMenuItem_fileServer_Click);

        }

		/// <summary>
		/// The base URL item is refreshed on every click, so it reflects the service state at that
		/// moment.
		/// </summary>
		void ToolStripMenuItem_fileServer_Click(object sender, EventArgs e) {

			if (fileDownloadHosting != null && fileDownloadHosting.serviceRunning) {
				this.ToolStripMenuItem_baseUrl.Text = fileDownloadHosting.baseUri_getFile();
			}
			else {
				this.ToolStripMenuItem_baseUrl.Text = "[Service not running]";
			}
		}
		
        void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            setBrowserWidth(this.splitContainer1.Panel2.Width);
        }
		
        /// <summary>
        /// After the splitter moves, the browser follows the width of Panel2, and the tree view
        /// takes the width of Panel1 and the height of the container.
        /// </summary>
        void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
            SplitContainer mySplitContainer = (SplitContainer)sender;
            setBrowserWidth(mySplitContainer.Panel2.Width);

			// Size is a struct, so this is a copy: changing its Width does not resize the
			// container, and the copy supplies the height.
			Size sizeTreeView = mySplitContainer.Size;
			sizeTreeView.Width = mySplitContainer.Panel1.Width;
			if (this.xmlTreeView != null) {
				this.xmlTreeView.Size = sizeTreeView;
			}
        }

		/// <summary>
		/// set the width property of the browser relate to the width of the holding splitter panel and
		/// add left and right margins to the body of the loaded document. The height is kept as it is.
		/// </summary>
		/// <param name="width"></param>
        private void setBrowserWidth(int width) {
            // Only the width changes; the browser keeps its current height.
            Size sizeBrowser = new Size(width, webBrowser1.Size.Height);
            webBrowser1.Size = sizeBrowser;
			// Before a document has finished loading, Document can be null or have no body, so the
			// style is set only when a body element exists.
			if (webBrowser1 != null && webBrowser1.Document != null &&
				webBrowser1.Document.GetElementsByTagName("body") != null && webBrowser1.Document.GetElementsByTagName("body").Count > 0 &&
				webBrowser1.Document.GetElementsByTagName("body")[0] != null) {
				// Appends the margin declarations to the body's existing inline style string.
				webBrowser1.Document.GetElementsByTagName("body")[0].Style += "margin-left:10px; margin-right:10px";
			}

        }

        /// <summary>
        /// Keeps the license form above other windows whenever it gets focus.
        /// </summary>
        void licenseform_GotFocus(object sender, EventArgs e)
        {
            licenseform.TopMost = true;
        }

        /// <summary>
        /// When the license form becomes active, this form drops its topmost flag so that it can
        /// sit behind the license form.
        /// </summary>
        void licenseform_Activated(object sender, EventArgs e)
        {
            this.TopMost = false;
        }
        /// <summary>
        /// On each activation the file server menu item is painted yellow if the service is not
        /// running, and the normal control color otherwise.
        /// </summary>
        void Form_treeView_Activated(object sender, EventArgs e)
        {
            TopMost = false;
            Activate();
			if (this.fileDownloadHosting.serviceRunning) {
				this.ToolStripMenuItem_fileServer.BackColor = System.Drawing.SystemColors.Control;
			}
			else {
				this.ToolStripMenuItem_fileServer.BackColor = Color.Yellow;
			}
        }


        /// <summary>
        /// Has four outcomes. A valid license hides the license form and stops its timer, and
        /// returns true. An invalid license with evaluationDaysLeft below 0 shows the form, offers
        /// the purchase site and returns false. Below 7 days it warns with the count, shows the
        /// form with its timer running and returns true. With 7 or more days left it shows the form
        /// and returns true. Example: 3 days left gives "expire in 3 days" and true.
        /// </summary>
        private bool checkLicense()
        {

            bool isValid = false;

            licenseform.checkLicense();
            // The title is set before any branch makes the form visible.
            licenseform.setFormTitle("iQuipment Trial");
            if (!licenseform.isValidLicense())
            {
                if (licenseform.evaluationDaysLeft() < 0)
                {
                    licenseform.Visible = true;
                    this.licenseform.Activate();
                    DialogResult result = MessageBox.Show("The 30 days evaluation period has expired. Do you want to visit the purchase-web site?", "Evaluation Expired", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // A Yes answer passes buy_licenseUrl to launchUrlInDefaultBrowser; a No
                        // answer only closes the message box.
                        launchUrlInDefaultBrowser(buy_licenseUrl);
                    }
                    licenseform.TopMost = true;
                    isValid = false;

                }
                else if (licenseform.evaluationDaysLeft() < 7)
                {
                    DialogResult result = MessageBox.Show(
 "The evaluation period will expire in " + licenseform.evaluationDaysLeft() + " days. Do you want to visit the purchase-web site?", 
 "Evaluation Expired", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        launchUrlInDefaultBrowser(buy_licenseUrl);
                    }
                    licenseform.TopMost = true;
                    licenseform.Visible = true;
                    // The license form's timer is enabled only in the near-expiry branch; the
                    // branch with 7 or more days left leaves it unchanged.
                    licenseform.timer.Enabled = true;
                    this.licenseform.Activate();
                    isValid = true;

                }
                else
                {
                    licenseform.Visible = true;
                    this.licenseform.Activate();
                    isValid = true;
                }
            }
            else
            {
                licenseform.Visible = false;
                licenseform.timer.Enabled = false;
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// The license holder's name is shown only when the startup check found the license valid.
        /// </summary>
        private void Form_treeView_Load(object sender, EventArgs e)
        {
            if (global.isLicensed)
            {
                licenseToToolStripMenuItem.Text = "License to:" + licenseform.grantedTo();
            }
        }

        /// <summary>
        /// Raised by the license form. Only a true value acts on it, hiding the form, stopping its
        /// timer and showing the holder's name; false is ignored.
        /// </summary>
        private void licenseform_validLicenseEvent(bool granted)
        {
            if (granted)
            {
                licenseform.Visible = false;
                licenseform.timer.Enabled = false;
                licenseToToolStripMenuItem.Text = "License to:" + licenseform.grantedTo();
                MessageBox.Show("Valid license verified. Thank your.");
            }
        }

        /// <summary>
        /// Builds the help file path from the selected node's text and its ancestors, under the
        /// executable's folder.
        /// </summary>
        void xmlTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // The path ends in a backslash, so the file names below append to it directly.
            string tipsUrl = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\";
            TreeNode parentNode = xmlTreeView.SelectedNode.Parent;

            // The root node shows the general tips page, the same page the constructor loads.
            if (xmlTreeView.SelectedNode.Text == global.treeRootTag)
            {
                tipsUrl += iquipmentPC_tips;
            }
            else if (xmlTreeView.SelectedNode.Text == global.titleTag)
            {
                // A title node with no parent leaves only the folder path, which File.Exists
                // rejects, so the page does not change.
                if (parentNode != null)
                {
                    // A title under a button or dial node is named after its grandparent, as
                    // "<title>_<grandparent>.html"; any other title uses its parent, as
                    // "<title>_<parent>.html".
                    if (parentNode.Text == global.buttonTag || parentNode.Text == global.dialTag)
                    {
                        TreeNode grandparentNode = parentNode.Parent;
                        if (grandparentNode != null)
                        {
                            tipsUrl += help_nodeTipsFolder + xmlTreeView.SelectedNode.Text + "_" + grandparentNode.Text + ".html";
                        }
                    }
                    else
                    {
                        tipsUrl += help_nodeTipsFolder + xmlTreeView.SelectedNode.Text + "_" + parentNode.Text + ".html";
                    }
                }
            }
            else if (parentNode.Text == global.controllersTag)
            {
                tipsUrl += help_nodeTipsFolder + xmlTreeView.SelectedNode.Text + "_controller.html";
            }
            else if (xmlTreeView.SelectedNode.Text.IndexOf(".") > 0)
            {
                // Dots become underscores, for example " a.b.c " gives "a_b_c.html". TrimEnd
                // removes every trailing underscore, including any that ended the last part
                // itself.
                String[] nameParts = xmlTreeView.SelectedNode.Text.Trim().Split('.');
                String nodeText = "";
                foreach (string s in nameParts) { nodeText += s + "_"; }
                nodeText = nodeText.TrimEnd('_');

                tipsUrl += help_nodeTipsFolder + nodeText + ".html";
            }
            else
            {
                tipsUrl += help_nodeTipsFolder + xmlTreeView.SelectedNode.Text + ".html";
            }


            // When no matching file exists, the browser keeps its current page.
            if (System.IO.File.Exists(tipsUrl))
            {
                webBrowser1.Navigate(@"file://" + tipsUrl);
            }
        }

        void Form_treeView_Resize(object sender, EventArgs e)
		{}

        /// <summary>
        /// A close by the user is cancelled and the form is hidden, with its state reset to Normal
        /// so it reappears at normal size; closes for any other reason go ahead.
        /// </summary>
        void Form_treeView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                WindowState = FormWindowState.Normal;

                //To minimize to trayicon
                string processName = System.IO.Path.GetFileName(Application.ExecutablePath);
                // Cuts the last four characters, the extension, so "App.exe" becomes "App"; a name
                // of four characters or fewer is used whole.
                if (processName != null && processName.Length > 4)
                {
                    processName = processName.Substring(0, processName.Length - 4);

                }
                MessageBox.Show(processName + " will minimize as an icon in the system tray (bottom right corner of your screen). Right click" + processName + 
                   "'s NotifyIcon (a yellow square icon) for more options.");
            }
        }


        /// <summary>
        /// Idle is raised once the pending startup messages have been processed, so OnLoaded runs
        /// after the form is shown.
        /// </summary>
        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);
            Application.Idle += new EventHandler(OnLoaded);
        }

        void OnLoaded(object sender, EventArgs args)
        {
            // Unsubscribes first so this runs only once; a new delegate for the same target and
            // method compares equal, so the removal matches the one added in OnLoad.
            Application.Idle -= new EventHandler(OnLoaded);

            bool serverNameMissing = true;
            ToolStripItemCollection subMenuItems = selectServerNameToolStripMenuItem.DropDownItems;
            // An empty name, or "localhost", counts as missing even if a menu item has that text.
            if (appSettings.serverName != null && appSettings.serverName.Length != 0 && appSettings.serverName != @"localhost")
            {

                // The type test skips the separator entry; the first item whose text equals the
                // saved name is checked.
                foreach (object o in subMenuItems)
                {
                    if (o is ToolStripMenuItem && appSettings.serverName == ((ToolStripMenuItem)o).Text)
                    {
                        serverNameMissing = false;
                        ((ToolStripMenuItem)o).Checked = true;
                        break;
                    }

                }
            }

            // Returns before fillKeyboardTypeComboBox and hostServices run, so no services are
            // hosted in this pass.
            if (serverNameMissing)
            {
                MessageBox.Show("You need to select a server name/IP from the \"Services\" menu or this application will not function properly. The server name/IP needs to be accessible by your iPhone.");
                this.servicesToolStripMenuItem.ShowDropDown();
                this.selectServerNameToolStripMenuItem.ShowDropDown();
                return;
            }
            fillKeyboardTypeComboBox();
            hostServices();
        }

        void Application_ApplicationExit(object sender, EventArgs e)
        {
            closeAllHostService();


        }
        /// <summary>
        /// Finds the panel-view node under the root and makes sure it has a view-URL node. It
        /// rebuilds that node's HTTP and HTTPS children from the base addresses in hostList and
        /// refreshes the data port child. It then writes the tree to XML under the view name and
        /// keeps a clone of the root.
        /// </summary>
        private void updatePanelUrl()
        {
            TreeNode panelViewNode = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            // Without a panel-view node nothing is changed and nothing is saved.
            if (panelViewNode == null)
            {
                return;
            }
            TreeNode viewUrlNode = findSubNode(panelViewNode, global.viewUrlTag);
            if (viewUrlNode == null)
            {
                // Inserted at index 0, so the view-URL node becomes the panel view's first child.
                viewUrlNode = addViewUrlNode();
                panelViewNode.Nodes.Insert(0, viewUrlNode);
            }


            TreeNode viewNameNode = findSubNode(panelViewNode, global.viewTitleTag);
            string viewName = "";
            // The view name is the text of the first child of the view-title node; it stays empty
            // when that node or its child is missing.
            if (viewNameNode != null && viewNameNode.Nodes.Count > 0)
            {
                viewName = viewNameNode.Nodes[0].Text;
            }
            if (panelViewNode != null && panelViewNode.Nodes.Count > 0)
            {
                TreeNode viewUrlsParentNode = findSubNode(panelViewNode, global.viewUrlTag);
                // The URL lists are rebuilt only when the view-URL node already has at least one
                // child.
                if (viewUrlsParentNode != null && viewUrlsParentNode.Nodes.Count > 0)
                {
                    // Security nodes that exist are emptied and refilled; missing ones are
                    // appended, so both exist after this block.
                    TreeNode HttpSecurityNode = findSubNode(viewUrlsParentNode, global.securityNoneTag);
                    TreeNode HttpsSecurityNode = findSubNode(viewUrlsParentNode, global.securityHttpsTag);
                    if (HttpSecurityNode != null)
                    {
                        HttpSecurityNode.Nodes.Clear();
                    }
                    else
                    {
                        HttpSecurityNode = viewUrlsParentNode.Nodes.Add(global.securityNoneTag);
                    }

                    if (HttpsSecurityNode != null)
                    {
                        HttpsSecurityNode.Nodes.Clear();
                    }
                    else
                    {
                        HttpsSecurityNode = viewUrlsParentNode.Nodes.Add(global.securityHttpsTag);
                    }


                    
                    foreach (WebServiceHost host in appSettings.hostList)
                    {
                        if (host.BaseAddresses.Count > 0)
                        {
                            foreach (Uri hostAddress in host.BaseAddresses)
                            {

                                string uriString=hostAddress.AbsoluteUri;
                                if (!String.IsNullOrEmpty(uriString))
                                {
                                    // The scheme check ignores case; addresses with any other
                                    // scheme are skipped.
                                    if (uriString.ToLower().StartsWith("https:"))
                                    {
                                        HttpsSecurityNode.Nodes.Add(uriString + @"xml/" + viewName + ".xml");
                                    }
                                    else if (uriString.ToLower().StartsWith("http:"))
                                    {
                                        HttpSecurityNode.Nodes.Add(uriString + @"xml/" + viewName + ".xml");
                                    }

                                }
                            }
                        }
                    }
                }
                // The data port node keeps at most one child, the current port; an empty port
                // leaves it with none.
                TreeNode dataPortParentNode = findSubNode(panelViewNode, global.dataPortTag);
                if (dataPortParentNode != null)
                {
                    dataPortParentNode.Nodes.Clear();
                    if (!String.IsNullOrEmpty(appSettings.theDataPort))
                    {
                        dataPortParentNode.Nodes.Add(appSettings.theDataPort);
                    }
                }

                xmlTreeView.Update();
                // The XML file and the saved copy are written only when a view name is known.
                if (!String.IsNullOrEmpty(viewName))
                {
                    TreeView_Xml.TreeViewToXml(xmlTreeView, viewName);

					//Save a copy of treeView
					xmlTreeViewSaved.Nodes.Clear();
					// Clone copies the whole subtree, so later edits to the live tree do not
					// change the saved copy.
					xmlTreeViewSaved.Nodes.Insert(0, (TreeNode)xmlTreeView.Nodes[0].Clone());

                }
            }
        }


        /// <summary>
        /// Adds a separator to the services menu, then hosts every base name once for each enabled
        /// scheme, checking that scheme's port first.
        /// </summary>
        private void hostServices()
        {
            // fill the menu with services list
            this.servicesToolStripMenuItem.DropDownItems.Add("-");
            string itemString = appSettings.getBaseAddress("", false);
			// An empty port setting defaults to 80; port text that is not numeric makes
			// Convert.ToInt32 throw a FormatException.
			int portUsed = !String.IsNullOrEmpty(appSettings.theServerPort) ? Convert.ToInt32(appSettings.theServerPort) : 80;


            if (!appSettings.disable_UnsecureHttp)
            {
                // Port 80 always passes isPortAvailable, after an information message; a busy port
                // opens the port editor, and hosting then goes ahead in either case.
                if (!isPortAvailable(portUsed))
                {
                    MessageBox.Show("The server port \"" + portUsed.ToString() + "\" is not available for http self hosting. Please enter a different port.");
                    this.editServerPortToolStripMenuItem_Click(this, null);
                }

                // Each base name gets one host per enabled scheme. addAHostServices skips URLs that
                // are already hosted, and so lists each in the menu once.
                foreach (string baseName in appSettings.baseNameList)
                {
                    itemString = appSettings.getBaseAddress(baseName, false);
                    addAHostServices(itemString);
                }
            }

            if (appSettings.enableHttps)
            {
				int serverSslPortUsed = !String.IsNullOrEmpty(appSettings.theServer_SSL_Port) ? Convert.ToInt32(appSettings.theServer_SSL_Port) : 443;
                // A busy SSL port only produces a warning; hosting is still attempted, and
                // addHttpHost reports any failure itself.
                if (!isPortAvailable(serverSslPortUsed))
                {
                    MessageBox.Show("The server port \"" + serverSslPortUsed.ToString() + "\" is not available for secure https (SSL) self hosting. Please enter a different port.");
                }

                foreach (string baseName in appSettings.baseNameList)
                {
                    itemString = appSettings.getBaseAddress(baseName,true);
                    addAHostServices(itemString);
                }
            }


            // With HTTP disabled and HTTPS off, no host was opened, so the security menu is opened
            // and painted red.
            if (appSettings.disable_UnsecureHttp && !appSettings.enableHttps)
            {
                MessageBox.Show("HTTP is disable and HTTPS request is not enable. iQuipment PC won't accept any iOS requests. If shut off communication is not what you have intended, go to the \"security\" menu to enable at least one of the two.", "iQuipment Services Stopped", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.securityToolStripMenuItem.ShowDropDown();
                securityToolStripMenuItem.BackColor = Color.Red;

            }
            else
            {
                securityToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Hosts a URL and lists it in the services menu only if no host in hostList already has it
        /// as a base address.
        /// </summary>
        private void addAHostServices(string hostUrl)
        {
            if (!isUrlHosted(hostUrl))
            {
                addHttpHost(hostUrl);
                this.servicesToolStripMenuItem.DropDownItems.Add(hostUrl);
            }
        }

        /// <summary>
        /// Closes each host in hostList.
        /// </summary>
        private void closeAllHostService()
        {
            foreach (WebServiceHost host in appSettings.hostList)
            {
                host.Close();
            }
        }

        /// <summary>
        /// Matches a host by its first base address, closes it and removes it from hostList.
        /// </summary>
        private void closeAHostService(String hostUri)
        {
            foreach (WebServiceHost host in appSettings.hostList)
            {
                if (host.BaseAddresses[0].AbsoluteUri == hostUri)
                {
                    host.Close();
                    appSettings.hostList.Remove(host);
                    // The break ends the loop right after the removal; continuing to enumerate a
                    // list changed inside foreach would throw.
                    break;
                }
            }
            
            // Removes the menu entry with the same URL text that addAHostServices added.
            foreach (object o in  this.servicesToolStripMenuItem.DropDownItems)
            {
                if (o is ToolStripItem && ((ToolStripItem)o).Text == hostUri)
                {
                    this.servicesToolStripMenuItem.DropDownItems.Remove((ToolStripItem)o);
                    break;
                }
            }
        }

        /// <summary>
        /// Names are trimmed and lowercased, so "  Panel " is stored as "panel"; empty names and
        /// names already in the list are ignored.
        /// </summary>
        private void addAGroupName(string groupName)
        {
            if (!String.IsNullOrEmpty(groupName) && !appSettings.baseNameList.Contains(groupName.Trim().ToLower()))
            {
                appSettings.baseNameList.Add(groupName.Trim().ToLower());
                appSettings.saveSettings();
                // Only the HTTP address is hosted here; an HTTPS host for the new name is created
                // only by hostServices.
                string itemString = appSettings.getBaseAddress(groupName.Trim().ToLower(), false);
                if (!isUrlHosted(itemString))
                {
                    addAHostServices(itemString);
                    this.baseToolStripMenuItem.DropDownItems.Add(groupName.Trim().ToLower());
                }
            }
        }


        private void hideAllBoxes()
        {
            panel_userEntry.Hide();
            panel_UserEntry_Number.Hide();
            panel_userEnterPortNumber.Hide();
            panel_View.Hide();
            panel_dataName.Hide();
            panel_selectServiceGroup.Hide();
            panel_Config_GroupName_Add.Hide();
            panel_Config_GroupName_Remove.Hide();
            panel_Config_PortNumber_Add.Hide();
            panel_Config_PortNumber_Remove.Hide();
            panel_Config_Services_Remove.Hide();
            panel_Select_keyboardType.Hide();
            panel_fontSize.Hide();
            panel_model.Hide();

        }
        /// <summary>
        /// Port 80 is always reported available, after an information message. Any other port is
        /// unavailable if a local endpoint of an active TCP connection, a TCP listener or a UDP
        /// listener uses it. The result reflects only the moment of the call.
        /// </summary>
        public static bool isPortAvailable(int portNumber)
        {
            if (portNumber == 80)
            {
                MessageBox.Show("iQuipment PC is currently on port 80. From time to time skype may block other applications that are on port 80. \n\nQuit Skype if you encounter issues to connect from iOS devices. Try other port to avoid this warning. Make sure to grant the designated port in firewall.", "INFO About Port 80", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnInfoArray = properties.GetActiveTcpConnections();

            foreach (TcpConnectionInformation tcpi in tcpConnInfoArray)
            {
                if (tcpi.LocalEndPoint.Port == portNumber)
                {
                    return false;
                }
            }

            IPEndPoint[] tcpListenerPortArray = properties.GetActiveTcpListeners();
            foreach (IPEndPoint epi in tcpListenerPortArray)
            {
                if (epi.Port == portNumber)
                {
                    return false;
                }
            }
            IPEndPoint[] udpListenerPortArray = properties.GetActiveUdpListeners();
            foreach (IPEndPoint epi in udpListenerPortArray)
            {
                if (epi.Port == portNumber)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares by Uri equality against every base address of every host; a malformed string
        /// makes the Uri constructor throw.
        /// </summary>
        private bool isUrlHosted(string urlString)
        {
            Uri myUri = new Uri(urlString);
            foreach (WebServiceHost myHost in appSettings.hostList)
            {
                if (myHost.BaseAddresses.Contains(myUri))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens a WebServiceHost for one URL and adds it to hostList; any exception is shown in a
        /// message box and nothing is added.
        /// </summary>
        private void addHttpHost(string serviceUrlString)
        {
            try
            {
                if (isUrlHosted(serviceUrlString)) { return; }
                Boolean isHttpsRequested = false;

                SelfHost selfHost = new SelfHost();

                // Create the binding object that will be used to configure the ServiceEndpoint.
                System.ServiceModel.WebHttpBinding binding = new System.ServiceModel.WebHttpBinding();

                // Passing an object makes the host serve that one SelfHost instance for every
                // request.
                WebServiceHost myHost = new WebServiceHost(selfHost, new Uri(serviceUrlString));
                // The "https" prefix is matched ignoring case; it switches the binding to
                // transport security with no client credentials, and plain HTTP keeps the default
                // binding.
                if (serviceUrlString.ToLower().StartsWith("https"))
                {
                    isHttpsRequested = true;
                }
                if (isHttpsRequested)
                {
                    binding.Security.Mode = System.ServiceModel.WebHttpSecurityMode.Transport;
					binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                }

                // The empty relative address puts the endpoint at the base URL itself.
                myHost.AddServiceEndpoint(typeof(iSelfHostServices), binding, "");

                // Start the service
                myHost.Open();

                // Added only after Open succeeds, so isUrlHosted never sees a host that failed to
                // open.
                appSettings.hostList.Add(myHost);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Encountered an error when trying to host services " + serviceUrlString + ". Error code 1006211856. Select a different server port if the port is being used by another application. Error details:" + ex.Message);
            }

        }
            

        /// <summary>
        /// fill the selectServerNameToolStripMenuItem with local IP address
        /// </summary>
        private void AddServerNameAndIPAddressToMenu()
        {
            // The menu is rebuilt from scratch each time this runs.
            selectServerNameToolStripMenuItem.DropDownItems.Clear();

            try
            {
                // An empty host name returns the addresses of the local machine.
                IPAddress[] hostIPAddressList = Dns.GetHostAddresses("");
                string currentServerName = appSettings.serverName != null ? appSettings.serverName : "";


                foreach (IPAddress ipAddress in hostIPAddressList)
                {
                    //IPv6 not supported yet. Excluding IPv6 address from IPv4
                    if (ipAddress.ToString().Split(':').Length > 1) { continue; }
                    ToolStripMenuItem tsItem = new ToolStripMenuItem();
                    tsItem.Text = ipAddress.ToString();
                    if (currentServerName == ipAddress.ToString())
                    {
                        tsItem.Checked = true;
                    }
                    else
                    {
                        tsItem.Checked = false;
                    }
                    // The address items toggle their check when clicked; the host name item added
                    // below does not.
                    tsItem.CheckOnClick = true;
                    selectServerNameToolStripMenuItem.DropDownItems.Add(tsItem);

                }
                selectServerNameToolStripMenuItem.DropDownItems.Add(@"-");

                ToolStripMenuItem tsItemLocalHost = new ToolStripMenuItem();
                tsItemLocalHost.Text = Dns.GetHostName();
                selectServerNameToolStripMenuItem.DropDownItems.Add(tsItemLocalHost);
                // The host name item is checked when the saved server name equals the machine's
                // host name.
                if (currentServerName == Dns.GetHostName())
                {
                    tsItemLocalHost.Checked = true;
                }
            }
            catch { }
        }
    }
}
