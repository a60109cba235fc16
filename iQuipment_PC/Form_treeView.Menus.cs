/*
 * Menu and panel handlers for the tree editor form. Panel OK buttons write one child value under
 * the selected tree node and hide their panel. File menu items save, open or reset the tree, and
 * keep xmlTreeViewSaved as a clone of the tree last written or loaded. Configuration items change
 * appSettings (ports, group names, service addresses, HTTPS, login, password type), save them, and
 * several then restart the application. Most handlers find nodes with findSubNode starting from
 * the panel-view child of xmlTreeView.Nodes[0], so the tree must always keep a root node. Help
 * items open pages through launchUrlInDefaultBrowser, which shows any launch failure in a message
 * box.
 */
namespace RALVAVAN.iQuipment_PC
{
    using GlobalAndAppSettings;
    using RALVAVAN.SSL_PortBinding;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.ServiceModel.Web;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web.UI;
    using System.Windows.Forms;

    public partial class Form_treeView : Form
    {
        /// <summary>
        /// For general. Get User defined text.
        /// </summary>
        private void button_OK3_Click(object sender, EventArgs e)
        {
            // The source-view node is looked up under the panel-view node. When it is missing, a
            // new one is inserted into the panel view's children at the selected node's own index
            // plus one. For example, a selected node at index 2 puts the new node at position 3.
            // Its position therefore depends on which node was selected when the panel opened.
            TreeNode treenode_panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            TreeNode treeNode_SourceView = null;
            if (treenode_panelView != null)
            {
                treeNode_SourceView = findSubNode(treenode_panelView, global.sourceViewTag);
            }

            if (treeNode_SourceView == null)
            {
                if (treenode_panelView != null)
                {
                    treeNode_SourceView = treenode_panelView.Nodes.Insert(xmlTreeView.SelectedNode.Index + 1, global.sourceViewTag);
                }
            }

            // Only a chosen combo item replaces the source-view children and selects that node.
            // With no item chosen, the existing children stay as they are, but the panel still
            // hides.
            if (comboBox_View.SelectedItem != null)
            {
                treeNode_SourceView.Nodes.Clear();
                treeNode_SourceView.Nodes.Add(comboBox_View.SelectedItem.ToString());
                xmlTreeView.SelectedNode = treeNode_SourceView;
            }
            panel_View.Hide();

            // The panel view also needs a view URL node and a section node. Each is built with
            // addViewUrlNode or addSectionNode and appended at the end only when it is absent, so
            // pressing OK again does not add duplicates.
            if (treenode_panelView != null)
            {
                TreeNode treeNode_viewUrl = findSubNode(treenode_panelView, global.viewUrlTag);
                if (treeNode_viewUrl == null)
                {
                    treeNode_viewUrl = addViewUrlNode();
                    treenode_panelView.Nodes.Add(treeNode_viewUrl);
                }

                TreeNode treeNode_Section = findSubNode(treenode_panelView, global.sectionTag);
                if (treeNode_Section == null)
                {
                    treeNode_Section = addSectionNode();
                    treenode_panelView.Nodes.Add(treeNode_Section);
                }

                // This expands whichever node is selected now: the source-view node when an item
                // was chosen, otherwise the node that was selected before the panel opened.
                xmlTreeView.SelectedNode.ExpandAll();
            }

        }

        /// <summary>
        /// For general. Cancel updating of XML node.
        /// </summary>
        private void button_Cancel3_Click(object sender, EventArgs e)
        {
            panel_View.Hide();
        }

        /// <summary>
        /// For general. Update the XML node with the entered data name.
        /// </summary>
        private void button_OK4_Click(object sender, EventArgs e)
        {
            // An empty entry leaves the node's children as they were. Non-empty text replaces all
            // of them with a single text child, so the node holds exactly one value afterwards.
            if (comboBox_dataName.Text.Length > 0)
            {
                xmlTreeView.SelectedNode.Nodes.Clear();
                xmlTreeView.SelectedNode.Nodes.Add(comboBox_dataName.Text);
            }
            panel_dataName.Hide();
            xmlTreeView.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// For general. Cancel updating of XML node.
        /// </summary>
        private void button_Cancel4_Click(object sender, EventArgs e)
        {
            panel_dataName.Hide();
        }

        /// <summary>
        /// Do nothing.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For general. Save the XmlToViewConfig settings.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving needs a non-empty title, taken from the first child of the view-title node
            // under the panel view.
            TreeNode treenode_panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            TreeNode treeNode_title = null;
            string title = "";

            if (treenode_panelView != null)
            {
                treeNode_title = findSubNode(treenode_panelView, global.viewTitleTag);
            }

            if (treeNode_title != null && treeNode_title.Nodes.Count > 0 && !string.IsNullOrEmpty(treeNode_title.Nodes[0].Text))
            {
                title = treeNode_title.Nodes[0].Text;
            }
            else
            {
                // Without a title nothing is written. The user is told, and if the title node
                // exists it is selected and the text entry opens at that node's on-screen position
                // so a title can be typed straight away.
                MessageBox.Show("Cannot save the view because this view's " + global.viewTitleTag +
                                " is missing. Enter a title by right clicking this tree node under the \"" + global.panelViewTag + "\" node(hight lighted).");
                if (treeNode_title != null)
                {
                    xmlTreeView.SelectedNode = treeNode_title;
                    showUserTextEntry(new System.Drawing.Point(xmlTreeView.SelectedNode.Bounds.Location.X, xmlTreeView.SelectedNode.Bounds.Location.Y));
                }
                return;

            }
            // The dialog starts in the application's folder and proposes the title as the file
            // name; a title of Pump gives Pump.xml.
            saveFileDialog1.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            saveFileDialog1.Filter = "xml files (*.xml) | *.xml";
            saveFileDialog1.RestoreDirectory = false;

            saveFileDialog1.FileName = title + ".xml";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName == null || saveFileDialog1.FileName.Length == 0)
                {
                    MessageBox.Show("Work is not saved because the file name is empty.");
                    return;
                }

                try
                {
                    // The title is replaced by the chosen file name without its extension, so
                    // saving as Line2.xml makes the title Line2. updatePanelUrl runs after this
                    // change and before the tree is written.
                    if (treeNode_title != null)
                    {
                        if (treeNode_title.Nodes.Count > 0)
                        {
                            treeNode_title.Nodes.Clear();
                        }
                        treeNode_title.Nodes.Add(System.IO.Path.GetFileNameWithoutExtension(saveFileDialog1.FileName));
                        updatePanelUrl();
                    }

                    // The clone into xmlTreeViewSaved happens only after the write succeeds.
                    // TreeNode.Clone copies the whole subtree, so later edits to xmlTreeView do
                    // not alter this copy.
                    TreeView_Xml.TreeViewToXml(xmlTreeView, saveFileDialog1.FileName);
                    xmlTreeViewSaved.Nodes.Clear();
                    xmlTreeViewSaved.Nodes.Insert(0, (TreeNode)xmlTreeView.Nodes[0].Clone());

                }
                catch (Exception ex)
                {
                    // Any exception from the title update or the write lands here and is shown
                    // with its message. The saved copy is then left as it was, even though the
                    // title may already have changed.
                    MessageBox.Show("Error: Could not read file from disk. Error code 1006181144, error message: " + ex.Message);
                }

            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A root with no children counts as nothing to save. Otherwise a true result from
            // needToSaveCurrentWork cancels the exit.
            if (xmlTreeView.Nodes[0].Nodes.Count > 0)
            {
                if (needToSaveCurrentWork())
                {
                    return;
                }
            }
            System.Windows.Forms.Application.Exit();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xmlTreeView.Nodes[0].Nodes.Count > 0)
            {
                if (needToSaveCurrentWork())
                {
                    return;
                }
            }
            // The tree is reset to a single root whose text is the root tag; the other handlers
            // rely on this node being Nodes[0].
            xmlTreeView.Nodes.Clear();
            xmlTreeView.Nodes.Add(global.treeRootTag);
            
            hideAllBoxes();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode treenode_panelView = null;
            TreeNode treeNode_title = null;
            string title = "";
            // This is the same save check that New uses. On cancel, the dialog's file name is also
            // cleared.
            if (xmlTreeView.Nodes[0].Nodes.Count > 0)
            {
                if (needToSaveCurrentWork())
                {
                    openFileDialog1.FileName = "";
                    return;
                }
            }

            openFileDialog1.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            openFileDialog1.Filter = "xml files (*.xml) | *.xml";
            openFileDialog1.RestoreDirectory = false;

            // The open dialog proposes the current view's title plus .xml as the file name, or
            // just .xml when there is no tree content or no title.
            if (xmlTreeView.Nodes[0].Nodes.Count > 0)
            {
                treenode_panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
                if (treenode_panelView != null)
                {
                    treeNode_title = findSubNode(treenode_panelView, global.viewTitleTag);
                }

                if (treeNode_title != null && treeNode_title.Nodes.Count > 0)
                {
                    title = treeNode_title.Nodes[0].Text;
                }

                if (!string.IsNullOrEmpty(title))
                {
                    openFileDialog1.FileName = treeNode_title.Nodes[0].Text + ".xml";
                }
                else
                {
                    openFileDialog1.FileName = ".xml";
                }

            }
            else
            {
                openFileDialog1.FileName = ".xml";
            }



            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (openFileDialog1.FileName != null)
                    {
                        // Only a loaded tree that has at least one child replaces the current one,
                        // and its first child becomes the new root. An empty result keeps the
                        // current tree, but the steps after this still run on it, including
                        // refreshing the saved copy.
                        TreeNode loadedNode = TreeView_Xml.openXmlFile_IntoTreeView(openFileDialog1.FileName);
                        if (loadedNode.Nodes.Count > 0)
                        {
                            xmlTreeView.Nodes.Clear();

                            xmlTreeView.Nodes.Add(loadedNode.Nodes[0]);
                        }
                        // Everything is expanded first; then the toolbar, tab bar and section
                        // nodes are folded back so those subtrees start closed.
                        xmlTreeView.ExpandAll();
                        collapseToolBarOrTabBar();
                        // The section collapse handler is reused directly, with this form as
                        // sender and no event args.
                        collapsSectionToolStripMenuItem_Click(this, null);
                    }

                    updatePanelUrl();

                    xmlTreeViewSaved.Nodes.Clear();
                    xmlTreeViewSaved.Nodes.Insert(0, (TreeNode)xmlTreeView.Nodes[0].Clone());

                    hideAllBoxes();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Error code 1006181144, error message: " + ex.Message);
                }

            }
        }

        private void collapseToolBarOrTabBar()
        {
            // Only direct lookups under the panel view are used here, and a missing toolbar or tab
            // bar node is simply skipped.
            TreeNode treenode_panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            if (treenode_panelView != null && treenode_panelView.Nodes.Count > 0)
            {
                TreeNode treenode_toolbar = findSubNode(treenode_panelView, global.toolbarTag);
                if (treenode_toolbar != null)
                {
                    treenode_toolbar.Collapse();
                }

                TreeNode treenode_tabbar = findSubNode(treenode_panelView, global.tabbarTag);
                if (treenode_tabbar != null)
                {
                    treenode_tabbar.Collapse();
                }
                
            }
        }

        private void editDataPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The panel is centred over the left split pane just below the menu strip. With a
            // splitter distance of 600 and a panel width of 200, X = 300 − 100 = 200. The Tag
            // records which port is being edited, and the OK handler reads it back.
            panel_Config_PortNumber_Add.Location = new Point(splitContainer1.SplitterDistance / 2 - panel_Config_PortNumber_Add.Size.Width / 2, this.menuStrip1.Size.Height + 10);
            maskedTextBox_Config_PortNumber_Add.Text = appSettings.theDataPort;
            maskedTextBox_Config_PortNumber_Add.Tag = global.dataPortTag;
            hideAllBoxes();
            panel_Config_PortNumber_Add.Show();
        }

        private void editServerPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same panel as the data-port item; only the starting text and the Tag differ.
            panel_Config_PortNumber_Add.Location = new Point(splitContainer1.SplitterDistance / 2 - panel_Config_PortNumber_Add.Size.Width / 2, this.menuStrip1.Size.Height + 10);
            maskedTextBox_Config_PortNumber_Add.Text = appSettings.theServerPort;
            maskedTextBox_Config_PortNumber_Add.Tag = global.serverPortTag;
            hideAllBoxes();
            panel_Config_PortNumber_Add.Show();
        }

        /// <summary>
        /// For Configuration. Add a port and make it available(open it).
        /// </summary>
        private void button_ok_portConfig_add_Click(object sender, EventArgs e)
        {
            // Empty input saves nothing, but it still hides the panel and reaches the restart at
            // the end.
            string port = maskedTextBox_Config_PortNumber_Add.Text.Trim();
            if (!string.IsNullOrEmpty(port))
            {
                if ((string)(maskedTextBox_Config_PortNumber_Add.Tag) == global.serverPortTag)
                {
                    int portNumber = port != null ? Convert.ToInt32(port) : 80;

                    // The server port is refused when it equals the HTTPS port while HTTPS is on,
                    // or when isPortAvailable reports it taken. The panel then reopens with the
                    // stored port, and nothing is saved or restarted.
                    if ((appSettings.enableHttps && port == appSettings.theServer_SSL_Port) || !isPortAvailable(portNumber)    )
                    {
                        MessageBox.Show("The server port \"" + port + "\" has been used. Please choose a different port.");
                        editServerPortToolStripMenuItem_Click(sender, e);
                        return;
                    }

                    // With more than one entry in hostList, a confirmation is asked first.
                    // Answering No returns before saving, hiding or restarting, so the panel stays
                    // open with the typed port.
                    if (appSettings.hostList.Count > 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Changing HTTP port configuration requires restart this application. Do you want to proceed?", "HTTP port Changed", MessageBoxButtons.YesNo);

                        if (dialogResult == DialogResult.No)
                        {
                            return;
                        }
                        else
                        {
                            appSettings.theServerPort = port;
                        }
                    }
                    else
                    {
                        appSettings.theServerPort = port;
                    }
                }
                else if((string)(maskedTextBox_Config_PortNumber_Add.Tag) == global.dataPortTag)
                {
                    // The data port is stored both in the settings and on
                    // SelfHost.dataService_PortNumber.
                    appSettings.theDataPort = port;
                    SelfHost.dataService_PortNumber = port;
                }

                appSettings.saveSettings();
            }

            panel_Config_PortNumber_Add.Hide();
            // Every path that reaches this line restarts the application, so a new port takes
            // effect only through that restart.
            Application.Restart();
        }

        /// <summary>
        /// For Configuration. Bring up a panel to let User enter a group name. 
        /// </summary>
        private void addGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same centring rule as the port panels, applied with this panel's own width.
            panel_Config_GroupName_Add.Location = new Point(splitContainer1.SplitterDistance / 2 - panel_Config_GroupName_Add.Size.Width / 2, this.menuStrip1.Size.Height + 10);
            hideAllBoxes();
            panel_Config_GroupName_Add.Show();

        }


        /// <summary>
        /// For Configuration
        /// </summary>
        private void button_OK_portConfig_remove_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For Configuration
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            panel_Config_PortNumber_Add.Hide();
        }

        /// <summary>
        /// For Configuration
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            panel_Config_PortNumber_Remove.Hide();
        }

        /// <summary>
        /// For Configuration
        /// </summary>
        private void button_OK_Config_GroupName_Add_Click(object sender, EventArgs e)
        {
            // The trimmed text goes to addAGroupName, and the panel hides whatever the outcome.
            addAGroupName(textBox_Config_GroupName_Add.Text.Trim());
            panel_Config_GroupName_Add.Hide();

        }

        /// <summary>
        /// For Configuration.
        /// </summary>
        private void removeGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is refilled from baseNameList on every opening, so removed or added names
            // appear at once.
            comboBox_Config_GroupName_Remove.Items.Clear();
            foreach (string groupname in appSettings.baseNameList)
            {
                comboBox_Config_GroupName_Remove.Items.Add(groupname);
            }


            panel_Config_GroupName_Remove.Location = new Point(splitContainer1.SplitterDistance / 2 - panel_Config_PortNumber_Add.Size.Width / 2, this.menuStrip1.Size.Height + 10);
            hideAllBoxes();
            panel_Config_GroupName_Remove.Show();

        }

        /// <summary>
        /// For Configuration to remove a group and all services are added.
        /// </summary>
        private void button_OK_Config_GroupName_Remove_Click(object sender, EventArgs e)
        {
            // Answering No returns without hiding the panel or clearing the combo box.
            DialogResult dialogResult = MessageBox.Show("Remove a group name may affect services you have previously configured using this group name. Do you still want to proceed?",
                                                             "Remove a Group Name", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.No)
            {
                return;
            }

            string groupName = comboBox_Config_GroupName_Remove.Text.Trim();

            if (groupName.Length > 0)
            {
                // The name is dropped from the list and the settings are saved. The first menu
                // entry with the same text is then removed. The loop stops at that match because
                // removing an item while the enumeration continued would invalidate it.
                if (appSettings.baseNameList.Contains(groupName))
                {
                    appSettings.baseNameList.Remove(groupName);
                    appSettings.saveSettings();

                    foreach (ToolStripItem item in baseToolStripMenuItem.DropDownItems)
                    {
                        if (item.Text == groupName)
                        {
                            baseToolStripMenuItem.DropDownItems.Remove(item);
                            break;
                        }
                    }
                }
            }
            comboBox_Config_GroupName_Remove.Text = "";
            panel_Config_GroupName_Remove.Hide();
            // The host for a named group's base address is closed whether or not the name was
            // found in the list. No name leaves every host open.
            if (groupName.Length > 0)
            {
                closeAHostService(appSettings.getBaseAddress(groupName, false));
            }
        }

        /// <summary>
        /// To cancel entry of new group name
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            panel_Config_GroupName_Add.Hide();
        }


        /// <summary>
        /// cancel.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            panel_Config_GroupName_Remove.Hide();
        }

        /// <summary>
        /// For Configuration
        /// </summary>
        private void removeServicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The combo box is rebuilt from servicesList each time, so it always shows the current
            // stored addresses.
            comboBox_Config_Services_Remove.Items.Clear();
            foreach (string service in appSettings.servicesList)
            {
                comboBox_Config_Services_Remove.Items.Add(service);
            }

            panel_Config_Services_Remove.Location = new Point(splitContainer1.SplitterDistance / 2 - panel_Config_Services_Remove.Size.Width / 2, this.menuStrip1.Size.Height + 10);
            hideAllBoxes();
            panel_Config_Services_Remove.Show();
        }

        /// <summary>
        /// For configurations
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            panel_Config_Services_Remove.Hide();
        }

        /// <summary>
        /// openPanel_selectServiceGroup 
        /// To choose a group name
        /// </summary>
        private void button_OK_Select_ServiceGroup_Click(object sender, EventArgs e)
        {
            // With empty group text the panel stays open and the tree is unchanged, but
            // updatePanelUrl still runs.
            if (comboBox_ServiceGroup.Text.Length != 0)
            {
                panel_selectServiceGroup.Hide();

                if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                {
                    xmlTreeView.SelectedNode.Nodes.Clear();
                }

                // The group name replaces any existing child and is tagged as removable, as the
                // other entry panels do.
                TreeNode node = xmlTreeView.SelectedNode.Nodes.Add(comboBox_ServiceGroup.Text.Trim());
                node.Tag = global.removable;
                xmlTreeView.SelectedNode.ExpandAll();
            }

            updatePanelUrl();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            panel_selectServiceGroup.Hide();
        }

        private void addSettingToServicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The view's base address is added to servicesList and hosted only when it is not
            // already listed. Settings are saved either way, and then the normal save runs, which
            // may stop and ask for a title.
            string baseAddress = getBaseAddress();

            if (!appSettings.servicesList.Contains(baseAddress))
            {
                appSettings.servicesList.Add(baseAddress);
                addHttpHost(baseAddress);

            }


            appSettings.saveSettings();


            saveToolStripMenuItem_Click(this, null);

        }


        /// <summary>
        /// Takes the group name from the first child of the service-group node under the panel
        /// view, or empty text when there is none, and asks appSettings for the base address. The
        /// false flag matches the plain HTTP test item, while the HTTPS test passes true. With no
        /// panel view, the result is empty.
        /// </summary>
        private string getBaseAddress()
        {
            TreeNode treenode_panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            string baseAddress = "";
            if (treenode_panelView != null)
            {
                TreeNode treenode_serviceGroup = findSubNode(treenode_panelView, global.serviceGroupTag);
                string groupName = treenode_serviceGroup != null && treenode_serviceGroup.Nodes.Count > 0 ? treenode_serviceGroup.Nodes[0].Text : "";
                baseAddress = appSettings.getBaseAddress(groupName, false);
            }

            return baseAddress;
        }


        private void button_OK_Config_Services_Remove_Click(object sender, EventArgs e)
        {
            // An unlisted name skips the list removal, but the settings are still saved and
            // matching hosts are still closed.
            string target = comboBox_Config_Services_Remove.Text;

            if (!string.IsNullOrEmpty(target))
            {
                if (appSettings.servicesList.Contains(target))
                {
                    appSettings.servicesList.Remove(target);
                }

                appSettings.saveSettings();

                // The loop runs over a ToArray snapshot, so removing hosts from hostList inside it
                // does not disturb the enumeration.
                foreach (WebServiceHost host in appSettings.hostList.ToArray())
                {
                    // Matching ignores case and looks only at hosts that have exactly one base
                    // address. A closed host leaves hostList, so its address can be hosted again.
                    if (host.BaseAddresses.Count == 1 && host.BaseAddresses[0].ToString().ToLower() == target.ToLower())
                    {
                        host.Close();
                        appSettings.hostList.Remove(host);
                    }
                }
            }
            else
            {
                MessageBox.Show("No services are removed because you have not selected any one.");
            }

            panel_Config_Services_Remove.Hide();
        }


        private void button_Cancel_UserEntryNumber_Click(object sender, EventArgs e)
        {
            panel_UserEntry_Number.Hide();
        }

        /// <summary>
        /// Existing children are cleared first. The typed text, even if empty, then becomes the
        /// only child and is tagged as removable. The box is cleared afterwards so the next entry
        /// starts blank.
        /// </summary>
        private void button_OK_UserEntry_Number_Click(object sender, EventArgs e)
        {
            if (xmlTreeView.SelectedNode != null)
            {
                if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                {
                    xmlTreeView.SelectedNode.Nodes.Clear();
                }
            }

            TreeNode node = xmlTreeView.SelectedNode.Nodes.Add(maskedTextBox_UserEntry_Number.Text);


            panel_UserEntry_Number.Hide();
            node.Tag = global.removable;

            maskedTextBox_UserEntry_Number.Text = "";
            xmlTreeView.SelectedNode.ExpandAll();
        }

        private void collapsSectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every section and dynamic-section node that findAllSubNodes returns under the panel
            // view is collapsed. Without a panel view, or with an empty one, nothing changes.
            TreeNode panelView = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            if (panelView != null && panelView.Nodes.Count > 0)
            {
                List<TreeNode> section_nodeList = findAllSubNodes(panelView, global.sectionTag);
                foreach (TreeNode node in section_nodeList)
                {
                    node.Collapse();
                }
                List<TreeNode> dynamicSection_nodeList = findAllSubNodes(panelView, global.dynamicSectionTag);
                foreach (TreeNode node in dynamicSection_nodeList)
                {
                    node.Collapse();
                }

            }
        }

        private void expandAllNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expands the root and every node below it.
            xmlTreeView.Nodes[0].ExpandAll();            
        }

        private void collapsAllNodesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Folds the tree back at its root node.
            xmlTreeView.Nodes[0].Collapse();
        }

        /// <summary>
        /// Exits straight away, with no save check; the File menu's Exit item does check.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Restores the form from the tray: it is brought on top, shown, set to normal size and put
        /// back in the taskbar.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.TopMost = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window state is set to normal before hiding, so a later Show brings the window
            // back at normal size and not minimized.
            this.WindowState = FormWindowState.Normal;
            this.Hide();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TopMost = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            panel_Select_keyboardType.Hide();
        }

        private void button_OK_Select_keyboardType_Click(object sender, EventArgs e)
        {
            // Same replace-and-tag pattern as the service group panel, except that this panel
            // hides even when nothing was chosen.
            if (comboBox_Select_keyboardType.Text.Length != 0)
            {

                if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                {
                    xmlTreeView.SelectedNode.Nodes.Clear();
                }

                TreeNode node = xmlTreeView.SelectedNode.Nodes.Add(comboBox_Select_keyboardType.Text.Trim());
                node.Tag = global.removable;
                xmlTreeView.SelectedNode.ExpandAll();
            }


            panel_Select_keyboardType.Hide();
        }


        private void fillKeyboardTypeComboBox()
        {
            // Each call appends global.iPhoneKeyboards to whatever items are already in the list.
            comboBox_Select_keyboardType.Items.AddRange(global.iPhoneKeyboards);
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, contactUrl);
        }

        

        private void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, help_tutorial);
        }

        private void licenseToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The license form is brought forward only when the license is not valid; otherwise
            // the item does nothing.
            if (!licenseform.isValidLicense())
            {
                licenseform.Visible = true;
                licenseform.WindowState = FormWindowState.Normal;
                licenseform.Activate();
            }
        }

        private void contextMenuStrip_notifyIcon_Opening(object sender, CancelEventArgs e)
        {

        }

        private void troubleShootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            launchUrlInDefaultBrowser(help_issues);
        }

        private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a file URL to a tips page in the help subfolder of the executable's folder
            // and shows it in the embedded browser, not the default one.
            string url = "file://" + Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "help" + "\\" + "iQuipment_PC.exe" + "_Tips.html";

            this.webBrowser1.Navigate(url);
        }


        private void enableHttpsSSLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark flips first. Unchecking asks for confirmation, twice when plain HTTP
            // is already disabled, and any No flips the mark back.
            enableHttpsSSLToolStripMenuItem.Checked = !enableHttpsSSLToolStripMenuItem.Checked;
            editSecureServerPortToolStripMenuItem.Visible = appSettings.enableHttps;
            if (!enableHttpsSSLToolStripMenuItem.Checked)
            {
                DialogResult dialogResult;
                if (appSettings.disable_UnsecureHttp)
                {
                    dialogResult = MessageBox.Show("Both secure (HTTP) and none secure (HTTPS) ports will be disable. No ports are open after this selection. Do you still want to proceed?", "No Ports are open", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.No)
                    {
                        enableHttpsSSLToolStripMenuItem.Checked = !enableHttpsSSLToolStripMenuItem.Checked;
                        return;
                    }
                }

                dialogResult = MessageBox.Show("Changing HTTPS port configuration requires restart this application. Do you want to proceed?", "HTTPS Port Changed", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.No)
                {
                    enableHttpsSSLToolStripMenuItem.Checked = !enableHttpsSSLToolStripMenuItem.Checked;
                    editSecureServerPortToolStripMenuItem.Visible = appSettings.enableHttps;
                    return;
                }
                else
                {
                    // On Yes, the new state is saved and the application restarts so that the
                    // hosts are rebuilt.
                    appSettings.enableHttps = enableHttpsSSLToolStripMenuItem.Checked;
                    appSettings.saveSettings();
                    Application.Restart();
                }

            }
            // when select enable https
            else
            {
                // Checking stores enableHttps in memory only and opens the SSL binding dialog. The
                // setting is saved only if that dialog reports a successful binding.
                appSettings.enableHttps = enableHttpsSSLToolStripMenuItem.Checked;
                editSecureServerPortToolStripMenuItem_Click(sender, e);

            }

        }

        private void requiredLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;

            // The question asked depends on the current check state. Only Yes flips the check and
            // saves requiredLogin, so the menu item and the setting stay in step.
            if (requiredLoginToolStripMenuItem.Checked)
            {
                dialogResult = MessageBox.Show("Are you sure that login is no longer required?", "Login Not Required", MessageBoxButtons.YesNo);
            }
            else
            {
                dialogResult = MessageBox.Show("If you turn on login requirement, you will need to review membership requests (\"Secuirty\" Menu > Manage Accounts) to grant a new account. Do you still want to continue?", "Login Is Required", MessageBoxButtons.YesNo);
            }
            if (dialogResult == DialogResult.Yes)
            {
                requiredLoginToolStripMenuItem.Checked = !requiredLoginToolStripMenuItem.Checked;
                appSettings.requiredLogin = requiredLoginToolStripMenuItem.Checked;
                appSettings.saveSettings();
            }
        }

        private void editSecureServerPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_SSLAndPortBinding form = new Form_SSLAndPortBinding();
            // With no stored HTTPS port, the default port is shown instead.
            int port = string.IsNullOrEmpty(appSettings.theServer_SSL_Port) ? Convert.ToInt32(global.defaultServer_SSL_PortNumber) : Convert.ToInt32(appSettings.theServer_SSL_Port);
            form.setPortNumber(port);

            // The handlers are attached only while the dialog is open. ShowDialog blocks until the
            // dialog closes, so events raised during that time reach this form, and the handlers
            // are detached afterwards.
            form.SSLPortBindingEvent += new Form_SSLAndPortBinding.SSLPortBindingSuccessfulDelegate(form_SSLPortBindingEvent);
            form.testSSLPortEvent += new Form_SSLAndPortBinding.testSSLPortDelegate(form_testSSLPortEvent);
            form.ShowDialog();
            form.SSLPortBindingEvent -= new Form_SSLAndPortBinding.SSLPortBindingSuccessfulDelegate(form_SSLPortBindingEvent);
            form.testSSLPortEvent -= new Form_SSLAndPortBinding.testSSLPortDelegate(form_testSSLPortEvent);

        }

        private void installCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Form_SSLAndPortBinding form = new Form_SSLAndPortBinding();
            // Sets up the same dialog, with the same port default and the same event wiring, as
            // the secure port item.
            int port = string.IsNullOrEmpty(appSettings.theServer_SSL_Port) ? Convert.ToInt32(global.defaultServer_SSL_PortNumber) : Convert.ToInt32(appSettings.theServer_SSL_Port);
            form.setPortNumber(port);

            form.SSLPortBindingEvent += new Form_SSLAndPortBinding.SSLPortBindingSuccessfulDelegate(form_SSLPortBindingEvent);
            form.testSSLPortEvent += new Form_SSLAndPortBinding.testSSLPortDelegate(form_testSSLPortEvent);
            form.ShowDialog();
            form.SSLPortBindingEvent -= new Form_SSLAndPortBinding.SSLPortBindingSuccessfulDelegate(form_SSLPortBindingEvent);
            form.testSSLPortEvent -= new Form_SSLAndPortBinding.testSSLPortDelegate(form_testSSLPortEvent);
        }

        private void form_testSSLPortEvent(int port)
        {
            // The tested port is set in memory but not saved. The HTTPS base address built from it
            // is hosted, and its hello/ page is opened in the browser.
            appSettings.theServer_SSL_Port = port.ToString();
            string baseAddress = appSettings.getBaseAddress("", true);
            addHttpHost(baseAddress);

            launchUrlInDefaultBrowser(baseAddress + "hello/");

        }

        private void form_SSLPortBindingEvent(int port)
        {
            // A successful binding turns HTTPS on, saves the setting and restarts so that the
            // secure host is created.
            enableHttpsSSLToolStripMenuItem.Checked = true;
            appSettings.enableHttps = true;
            appSettings.saveSettings();
            Application.Restart();
        }

        private void disableHTTPnoneSecureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checking asks for confirmation, twice when HTTPS is off because no port would then
            // remain open. Yes saves the setting and restarts; any No flips the check back.
            disableHTTPnoneSecureToolStripMenuItem.Checked = !disableHTTPnoneSecureToolStripMenuItem.Checked;
            if (disableHTTPnoneSecureToolStripMenuItem.Checked)
            {
                DialogResult dialogResult;
                if (!appSettings.enableHttps)
                {
                    dialogResult = MessageBox.Show("Both secure (HTTP) and none secure (HTTPS) ports will be disable. No ports are open after this selection. Do you still want to proceed?", "No Ports are open", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.No)
                    {
                        disableHTTPnoneSecureToolStripMenuItem.Checked = !disableHTTPnoneSecureToolStripMenuItem.Checked;
                        return;
                    }
                }

                dialogResult = MessageBox.Show("Changing HTTP port configuration requires restart this application. Do you want to proceed?", "HTTP Port Changed", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.No)
                {
                    disableHTTPnoneSecureToolStripMenuItem.Checked = !disableHTTPnoneSecureToolStripMenuItem.Checked;
                    return;
                }
                else
                {
                    appSettings.disable_UnsecureHttp = disableHTTPnoneSecureToolStripMenuItem.Checked;
                    appSettings.saveSettings();
                    Application.Restart();
                }

            }
            else
            {
                // Turning HTTP back on is saved once the restart is agreed to. The port panel then
                // opens so a port can be entered; its OK restarts.
                DialogResult dialogResult = MessageBox.Show("Changing HTTP port configuration requires restart this application. Do you want to proceed?", "HTTP Port Changed", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    disableHTTPnoneSecureToolStripMenuItem.Checked = !disableHTTPnoneSecureToolStripMenuItem.Checked;
                    return;
                }
                appSettings.disable_UnsecureHttp = disableHTTPnoneSecureToolStripMenuItem.Checked;
                appSettings.saveSettings();
                MessageBox.Show("Enter a none-secure HTTP port.");
                editServerPortToolStripMenuItem_Click(sender, e);
            }

        }

        private void manageAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User management runs on its own thread, where its dialog runs a separate modal loop
            // and does not block this form.
            Thread userManagementThread = new Thread(launchUserManagement);
            userManagementThread.Start();
        }

        private void launchUserManagement()
        {
            UserManagement user_manage = new UserManagement();
            user_manage.ShowDialog();
        }

        private void ToolStripMenuItem_password_alphabets_Click(object sender, EventArgs e)
        {
            // The two password items act as a pair: one is checked, the other unchecked, and the
            // matching type is saved.
            ToolStripMenuItem_password_alphabets.Checked = true;
            ToolStripMenuItem_password_numbers.Checked = false;

            appSettings.passwordType = global.alphabetTypePassword;

            appSettings.saveSettings();
        }

        private void ToolStripMenuItem_password_numbers_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem_password_alphabets.Checked = false;
            ToolStripMenuItem_password_numbers.Checked = true;

            appSettings.passwordType = global.numberTypePassword;

            appSettings.saveSettings();
        }

        private void sDKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the SDK examples folder under the user's documents folder, then the SDK page.
            // Each launch reports its own failure.
            launchUrlInDefaultBrowser(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\iQuipment SDK Examples");
            launchUrlInDefaultBrowser(sdkUrl);
        }

        private void testHTTPConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The plain HTTP base address is hosted before its hello/ page is opened, so the test
            // page has a host to answer it.
            string baseAddress = appSettings.getBaseAddress("", false);
            addHttpHost(baseAddress);

            launchUrlInDefaultBrowser(baseAddress + "hello/");

        }

        private void testHTTPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string baseAddress = appSettings.getBaseAddress("", true);

            addHttpHost(baseAddress);
            launchUrlInDefaultBrowser(baseAddress + "hello/");

        }

        private void loadFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the file download base folder with the shell, and shows any exception message.
            string directory_destination = FileDownload.FileDownloadService.getBaseFolder();

            try
            {
                Process.Start(directory_destination);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void setupTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileDownloadHosting.showConfigurationForm();
        }

        private void selectServerNameToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void selectServerNameToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            // The server name submenu is filled when the pointer hovers over the item, not when it
            // is clicked.
            AddServerNameAndIPAddressToMenu();
        }

        private void button_Cancel_FontSize_Click(object sender, EventArgs e)
        {
            panel_fontSize.Hide();
        }

        private void button_OK_FontSize_Click(object sender, EventArgs e)
        {
            // Non-empty text replaces all children of the selected node; the node is expanded in
            // both cases.
            if (comboBox_fontSize.Text.Length > 0)
            {

                xmlTreeView.SelectedNode.Nodes.Clear();
                xmlTreeView.SelectedNode.Nodes.Add(comboBox_fontSize.Text);
            }
            panel_fontSize.Hide();
            xmlTreeView.SelectedNode.ExpandAll();
        }

        private void button_model_OK_Click(object sender, EventArgs e)
        {
            // Same replace rule as the font size panel, using the chosen model text.
            if (comboBox_model.Text.Length > 0)
            {
                xmlTreeView.SelectedNode.Nodes.Clear();
                xmlTreeView.SelectedNode.Nodes.Add(comboBox_model.Text);
            }
            panel_model.Hide();
            xmlTreeView.SelectedNode.ExpandAll();
        }

        private void button_model_cancel_Click(object sender, EventArgs e)
        {
            panel_model.Hide();
        }

        private void getFileURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A URL is shown only when getFileUrl returns non-empty text.
            string url = fileDownloadHosting.getFileUrl();
            if (!String.IsNullOrEmpty(url))
            {
                MessageBox.Show(url, "File URL");
            }
        }

        private void getImageLibraryURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The icon picker is modal, and a URL is built only when the picker returns OK, from
            // its selectedImage.
            iConList.Form1 imageLib = new iConList.Form1();
            if (imageLib.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(fileDownloadHosting.getImageLibUrl(imageLib.selectedImage), "Icon Library URL");
            }
        }

        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            launchUrlInDefaultBrowser(faqUrl);
        }

        private void checkUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            launchUrlInDefaultBrowser(productUrl);
        }

        private void aboutRALVAVANIncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            launchUrlInDefaultBrowser(ralvavanUrl);
        }

        private void launchUrlInDefaultBrowser(string url)
        {
            try
            {
                // Process.Start opens a URL or folder path with its default shell handler, and any
                // exception is shown in a message box.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
