/*
 * Builds tag-named TreeNode templates for the editor tree, inserts them beside the selected node,
 * checks the working tree against a saved copy before work is discarded, and shows small entry
 * panels near the selected node. The add methods each return a new subtree whose child texts come
 * from global tags, and userInsertNode places one at the selection. The show methods fill a combo
 * box or text box from appSettings, the tree or the data service, position the panel, and show it.
 * The button handlers then store the entered value as the only child of the selected node and call
 * updatePanelUrl. getViewNames and getDataNames open a DataExchangeClient through SelfHost and
 * report connection failures in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using RALVAVAN.WCF;
using System.ServiceModel;
using RALVAVAN;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC 
{
    public partial class Form_treeView : Form
    {
        #region compair two XML trees, save work & insert TreeNode

        // must insert the node before the current selected node

        #region insert node
        /// <param name="insertWhat">
        ///     user has selected this node and hits "insert" menu bar which
        ///     then calss Insert(node.Text) to insert the proper node
        /// </param>
        private void userInsertNode(string insertWhat)
        {
            // Inserting at the selected node's own index puts the new node before it: with the
            // selection at index 2 of its parent, the new node takes index 2 and the selection
            // moves to 3. The selection must have a Parent, so a top-level node cannot be the
            // target. A text that matches none of the tags below inserts nothing.
            int index = xmlTreeView.SelectedNode.Index; // if index == 0 then insert before the selected index;
            if (insertWhat.Trim() == global.sectionTag)
            {
                // A new section already holds a title child and a full row template from
                // addRowNode.
                TreeNode node = addSectionNode();
                xmlTreeView.SelectedNode.Parent.Nodes.Insert(index, node);
                // Selecting the inserted node makes any later insert go before it rather than
                // before the node that was selected first.
                xmlTreeView.SelectedNode = node;
                return;
            }
            if (insertWhat.Trim() == global.dynamicSectionTag)
            {
                TreeNode node = addDynamicSectionNode();
                xmlTreeView.SelectedNode.Parent.Nodes.Insert(index, node);
                xmlTreeView.SelectedNode = node;
                return;
            }
            if (insertWhat.Trim() == global.rowTag)
            {
                TreeNode node = addRowNode();
                xmlTreeView.SelectedNode.Parent.Nodes.Insert(index, node);
                xmlTreeView.SelectedNode = node;
                return;
            }
            if (insertWhat.Trim() == global.toolbarButtonTag)
            {
                // Button nodes are expanded, and so is their parent, so the new icon and title
                // children are visible at once. The section and row templates get this from their
                // own ExpandAll.
                TreeNode node = addToolBarButtonNode();
                node.Expand();
                xmlTreeView.SelectedNode.Parent.Nodes.Insert(index, node);
                xmlTreeView.SelectedNode.Parent.Expand();
                xmlTreeView.SelectedNode = node;
                return;
            }
            if (insertWhat.Trim() == global.tabbarButtonTag)
            {
                TreeNode node = addTabBarButtonNode();
                node.Expand();
                xmlTreeView.SelectedNode.Parent.Nodes.Insert(index, node);
                xmlTreeView.SelectedNode.Parent.Expand();
                xmlTreeView.SelectedNode = node;
                return;
            }
       }
        /// <summary>
        /// Double-clicking a tree node triggers this handler, which does nothing.
        /// </summary>
        private void xmlTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }
        #endregion
        #region general utility

        /// <summary>
        /// Find a sub node from a given node. Only the node being find  is immediate sub node of the give node
        /// </summary>
        /// <param name="node">children to look for</param>
        /// <param name="tag">tag</param>
        private TreeNode findSubNode(TreeNode node, string tag)
        {
            // A null node or a node with no children gives null. A match is case-insensitive, and
            // when several children share the text, only the first one is returned.
            if ((node == null) || (node.Nodes.Count < 1))
            {
                return null;
            }
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Text.ToLower() == tag.ToLower())
                {
                    return child;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike findSubNode, this has no null check, so node must not be null. Children are
        /// compared case-insensitively, and the result keeps tree order and is empty when nothing
        /// matches.
        /// </summary>
        private List<TreeNode> findAllSubNodes(TreeNode node, string tag)
        {
            List<TreeNode> array = new List<TreeNode>();
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Text.ToLower() == tag.ToLower())
                {
                    array.Add(child);
                }
 
            }
            return array;
        }
        /// <summary>
        /// This function compares two given TreeNode. All subnode must
        /// </summary>
        private bool compareTwoTreeNodes(TreeNode tn1, TreeNode tn2)
        {
            // Two nodes are equal when their Text matches exactly, with case counted, and when
            // their children match one-to-one in the same order, checked recursively. Tag values
            // are not compared. Example: section(title,row) and section(row,title) are unequal
            // because index 0 holds title in one and row in the other.
            if ((tn1 == null) || (tn2 == null))
            {
                return false;
            }
            if (tn1.Text != tn2.Text)
            {
                return false;
            }
            int count1 = tn1.Nodes.Count;
            int count2 = tn2.Nodes.Count;
            // A different child count ends the check before the recursion, which also keeps
            // tn1.Nodes[i] and tn2.Nodes[i] in range in the loop.
            if (count1 != count2)
            {
                return false;
            }
            for (int i = 0; i < count1; i++)
            {
                if (!compareTwoTreeNodes(tn1.Nodes[i], tn2.Nodes[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
        #region add all TreeNode

        /// <summary>
        /// Builds a viewUrl node with two security choices as children, the none tag and the https
        /// tag.
        /// </summary>
        private TreeNode addViewUrlNode()
        {
            TreeNode node = new TreeNode(global.viewUrlTag);
            node.Nodes.Add(global.securityNoneTag);
            node.Nodes.Add(global.securityHttpsTag);
            node.ExpandAll();
            return node;
        }

        // section
        private TreeNode addSectionNode()
        {
            // The section template nests a row template, so one insert builds three levels:
            // section, row, and the row's data name, height and controllers children.
            TreeNode node = new TreeNode(global.sectionTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(addRowNode());
            node.ExpandAll();
            return node;
        }

        private TreeNode addAlertNode()
        {
            // buttonArray is added like the other tag strings, so the alert template ends up with
            // four leaf children.
            TreeNode node = new TreeNode(global.alertTag);
            node.Nodes.Add(global.sourceDataNameTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.alertMessageTag);
            node.Nodes.Add(global.buttonArray);
            node.ExpandAll();
            return node;
        }
        private TreeNode addDynamicSectionNode()
        {
            TreeNode node = new TreeNode(global.dynamicSectionTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.colorTag);
            node.Nodes.Add(global.sourceDataNameTag);
            node.Nodes.Add(global.heightTag);
            node.Nodes.Add(global.dynamicControllerTag);
            node.ExpandAll();
            return node;
        }
        private TreeNode addDynamicPickerNode()
        {

            // Builds the dial inline with titleArray, unlike addDialNode, whose choice of children
            // depends on the current selection.
            TreeNode node = new TreeNode(global.dynamicController_pickerTag);
            TreeNode dialNode = node.Nodes.Add(global.dialTag);
            dialNode.Nodes.Add(global.widthTag);
            dialNode.Nodes.Add(global.titleArrayTag);
            dialNode.ExpandAll();
            return node;
        }
        private TreeNode addDynamicPhotoShowNode()
        {
            // This template and the video template are returned without ExpandAll, so they show
            // collapsed until expanded.
            TreeNode node = new TreeNode(global.dynamicController_photoShowTag);
            node.Nodes.Add(global.titleArrayTag);
            node.Nodes.Add(global.photoArrayTag);
            node.Nodes.Add(global.backgroundColorTag);
            return node;
        }
        private TreeNode addDynamicVideoClipsNode()
        {
            TreeNode node = new TreeNode(global.dynamicController_videoClipsTag);
            node.Nodes.Add(global.titleArrayTag);
            node.Nodes.Add(global.videoArrayTag);
            node.Nodes.Add(global.posterImageTag);
            node.Nodes.Add(global.backgroundColorTag);
            return node;
        }
        // row
        private TreeNode addRowNode()
        {
            TreeNode node = new TreeNode(global.rowTag);
            node.Nodes.Add(global.sourceDataNameTag);
            node.Nodes.Add(global.heightTag);
            node.Nodes.Add(global.controllersTag);
            node.ExpandAll();
            return node;
        }
        
        // defaults
        private TreeNode addDefaultNode()
        {
            // detailedView gets its own url child, so the default control template is two levels
            // deep under the node it returns.
            TreeNode node = new TreeNode(global.control_defaultTag);
            node.Nodes.Add(global.colorTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.subtitleTag);
            node.Nodes.Add(global.iconTag);
            TreeNode detailNode = node.Nodes.Add(global.detailedViewTag);
            detailNode.Nodes.Add(global.urlTag);
            node.ExpandAll();
            return node;
        }
        // reboundButtons
        private TreeNode addReboundButtonsNode()
        {
            TreeNode node = new TreeNode(global.control_reboundButtonsTag);
            node.Nodes.Add(global.colorTag);
            TreeNode bNode = node.Nodes.Add(global.buttonTag);
            bNode.Nodes.Add(global.titleTag);
            bNode.Nodes.Add(global.widthTag);
            node.ExpandAll();
            return node;
        }
        // segments
        private TreeNode addSegmentsNode()
        {
            TreeNode node = new TreeNode(global.control_segmentsTag);
            node.Nodes.Add(global.colorTag);
            node.Nodes.Add(global.widthTag);

            // A segments control starts with two buttons, each with its own title child, so the
            // editor begins with two segments.
            TreeNode bNode1 = node.Nodes.Add(global.buttonTag);
            TreeNode bNode2 = node.Nodes.Add(global.buttonTag);
            bNode1.Nodes.Add(global.titleTag);
            bNode2.Nodes.Add(global.titleTag);
            node.ExpandAll();
            return node;
        }
        // switch
        private TreeNode addSwitchNode()
        {
            TreeNode node = new TreeNode(global.control_switchTag);
            TreeNode bNode = node.Nodes.Add(global.buttonTag);
            bNode.Nodes.Add(global.titleTag);
            node.ExpandAll();
            return node;
        }
        // slider
        private TreeNode addSliderNode()
        {
            TreeNode node = new TreeNode(global.control_sliderTag);
            TreeNode bNode = node.Nodes.Add(global.buttonTag);
            bNode.Nodes.Add(global.titleTag);
            bNode.Nodes.Add(global.minTag);
            bNode.Nodes.Add(global.maxTag);
            node.ExpandAll();
            return node;
        }
        // knob
        private TreeNode addKnobNode()
        {
            // Unlike the switch and slider templates, title, min and max sit directly under the
            // knob node and not under a button node.
            TreeNode node = new TreeNode(global.control_knobTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.minTag);
            node.Nodes.Add(global.maxTag);
            node.ExpandAll();
            return node;
        }
        private TreeNode addPickerNode()
        {
            TreeNode node = new TreeNode(global.control_pickerTag);
            // The dial children depend on xmlTreeView.SelectedNode at the moment this runs, so the
            // current selection decides the dial's contents.
            node.Nodes.Add(addDialNode());
            node.ExpandAll();
            return node;
        }
        private TreeNode addBarCodeReaderNode()
        {
            TreeNode node = new TreeNode(global.control_barCodeTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.colorTag);
            node.ExpandAll();
            return node;
        }
        private TreeNode addCreditCardReaderNode()
        {
            TreeNode node = new TreeNode(global.control_creditCardReaderTag);
            node.Nodes.Add(global.modelTag);
            node.Nodes.Add(global.backgroundColorTag);
            node.ExpandAll();
            return node;
        }
        private TreeNode addTextEntryNode()
        {
            TreeNode node = new TreeNode(global.control_textEntryTag);
            node.Nodes.Add(global.placeHolder);
            node.Nodes.Add(global.keyboardType);
            node.ExpandAll();
            return node;
        }
        private TreeNode addDialNode()
        {
            TreeNode node = new TreeNode(global.dialTag);
            node.Nodes.Add(global.widthTag);
            // Reads the current selection, so a node must be selected when this runs. Under a
            // dynamic picker the dial gets titleArray, and anywhere else it gets a single title.
            if (xmlTreeView.SelectedNode.Text == global.dynamicController_pickerTag)
            {
                node.Nodes.Add(global.titleArrayTag);
            }
            else
            {
                node.Nodes.Add(global.titleTag);
            }
            node.ExpandAll();
            return node;
        }
        // titleFont & subtitleFont
        private TreeNode addTitleFontNode()
        {
            TreeNode node = new TreeNode(global.titleFontTag);
            node.Nodes.Add(global.sizeTag);
            node.Nodes.Add(global.colorTag);
            node.ExpandAll();
            return node;
        }
        private TreeNode addSubtitleFontNode()
        {
            TreeNode node = new TreeNode(global.subtitleFontTag);
            node.Nodes.Add(global.sizeTag);
            node.Nodes.Add(global.colorTag);
            node.ExpandAll();
            return node;
        }
        // Toolbar
        private TreeNode addToolBarNode()
        {
            // Toolbar and tabbar templates are left collapsed, and each starts with one button
            // template after the data name node.
            TreeNode node = new TreeNode(global.toolbarTag);
            node.Nodes.Add(global.sourceDataNameTag);
            node.Nodes.Add(addToolBarButtonNode());
            node.Collapse();
            return node;

        }
        // Tabbar
        private TreeNode addTabBarNode()
        {
            TreeNode node = new TreeNode(global.tabbarTag);
            node.Nodes.Add(global.sourceDataNameTag);
            node.Nodes.Add(addTabBarButtonNode());
            node.Collapse();
            return node;
        }
        // ToolbarButton
        private TreeNode addToolBarButtonNode()
        {
            TreeNode node = new TreeNode(global.toolbarButtonTag);
            node.Nodes.Add(global.iconTag);
            node.Nodes.Add(global.titleTag);
            return node;

        }
        // TabbarButton
        private TreeNode addTabBarButtonNode()
        {
            // Tab bar buttons carry url and badge children that toolbar buttons do not.
            TreeNode node = new TreeNode(global.tabbarButtonTag);
            node.Nodes.Add(global.iconTag);
            node.Nodes.Add(global.titleTag);
            node.Nodes.Add(global.urlTag);
            node.Nodes.Add(global.tabbarBadgeTag);
            return node; 
        }
        #endregion
        #endregion
        // Activate the menu items in Panel View
        private void selectServerNameToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The restart warning appears only when appSettings.hostList has more than one entry.
            // Answering No leaves the menus and settings unchanged.
            if (appSettings.hostList.Count > 1)
            {
                DialogResult dialogResult = MessageBox.Show("Changing server name requires restart this application. Do you want to proceed?", "Server Name Changed", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    return;
                }
            }

            e.ClickedItem.Select();
            string newServerName = e.ClickedItem.Text;

            // remember this changes needs to save back to disk in 
            // user settings directory, and reloaded later so that
            // many views don't have to reset the server name every
            // time they are open
            foreach (ToolStripItem item in servicesToolStripMenuItem.DropDownItems)
            {
                // Items with empty text are skipped before the cast to ToolStripMenuItem. Every
                // other item is unchecked, so only the clicked server stays checked.
                if (item.Text != "")
                {
                    ((ToolStripMenuItem)item).Checked = false;
                }
            }
            ((ToolStripMenuItem)e.ClickedItem).Checked = true;
            selectServerNameToolStripMenuItem.Checked = true;
            // The new name is saved to disk before Application.Restart, so the restarted process
            // reads it from settings.
            appSettings.serverName = newServerName;
            appSettings.saveSettings();

            // restart iQuipment for PC to activate this new endpoint
            Application.Restart();
        }
        private void AddGroupsToMenu()
        {
            // Nothing is added when there are no base names, so the menu gets no "-" entry without
            // names after it.
            if (appSettings.baseNameList.Count == 0)
            {
                return;
            }

            // Each call appends entries and never clears earlier ones, so calling it twice lists
            // every name twice.
            baseToolStripMenuItem.DropDownItems.Add("-");
            foreach (string viewName in appSettings.baseNameList)
            {
                baseToolStripMenuItem.DropDownItems.Add(viewName);
            }
        }
        #region ask user to save current work if not saved

        /// <summary>
        /// Returns true when there is unsaved work and the user answers No to discarding it. In
        /// that case the caller should keep the current tree. It returns false when nothing needs
        /// saving or the user agrees to discard.
        /// </summary>
        private bool needToSaveCurrentWork()
        {
            bool needToSave = false;
            if (xmlTreeViewSaved.Nodes.Count == 0)
            {
                // With no saved copy, an empty tree or a root with no children counts as nothing
                // to save.
                if ((xmlTreeView.Nodes.Count == 0) || (xmlTreeView.Nodes[0].Nodes.Count == 0))
                { needToSave = false; }
                else
                {
                    // With no saved copy, the first child of the root decides. If it has exactly
                    // one child, the tree counts as untouched, and any other count means there is
                    // work to save.
                    TreeNode defaultNode = xmlTreeView.Nodes[0].Nodes[0];
                    if (defaultNode.Nodes.Count == 1)
                    {
                        needToSave = false;
                    }
                    else
                    {
                        needToSave = true;
                    }
                }
            }
            else if (!compareTwoTreeNodes(xmlTreeViewSaved.Nodes[0], xmlTreeView.Nodes[0]))
            {
                needToSave = true;
            }
            else
            {
                needToSave = false;
            }
            if (needToSave)
            {
                DialogResult dialogResult = MessageBox.Show("Your work is not saved. Do you want to discard?", "Work Not Saved", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No)
                {
                    // needToSave is reused for the answer: No means keep the work and return true,
                    // and Yes means discard it and return false.
                    needToSave = true;
                }
                else
                {
                    needToSave = false;
                }
            }
            return needToSave;
        }

        #endregion

        #region pull down control panels
        /// <summary>
        /// The point is shifted by the panel's size relative to the tree's midpoints. With a tree
        /// 400 wide, X above 190 moves the panel left by its own width so it opens to the left of
        /// the point, otherwise 10 pixels right. With a tree 300 high, Y above 150 lifts it by its
        /// height plus 10, otherwise it drops by panelY_Offset.
        /// </summary>
        private void showUserTextEntry(Point location)
        {
            // move to the center if text entry box is on the left side
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_userEntry.Size.Width;
            }
            else
            {
                location.X += 10;
            }

            // move up if textentry box is in the lower part
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_userEntry.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }

            // move this box to the place which looks right
            panel_userEntry.Location = location;
            // hideAllBoxes runs before Show, so whatever it hides cannot hide this panel
            // afterwards.
            hideAllBoxes();
            panel_userEntry.Show();
        }
        private void showUserPortNumberEntry(Point location)
        {
            // The caller sets maskedTextBox_EnterPort.Tag before this runs. The tag picks which
            // saved port from appSettings is filled in, and an unknown tag leaves the box text as
            // it was.
            if ((string)maskedTextBox_EnterPort.Tag == global.serverPortTag)
            {
                maskedTextBox_EnterPort.Text = appSettings.theServerPort;
            }
            else if ((string)maskedTextBox_EnterPort.Tag == global.serverPort_SSL_Tag)
            {
                maskedTextBox_EnterPort.Text = appSettings.theServer_SSL_Port;
            }
            else if ((string)maskedTextBox_EnterPort.Tag == global.dataPortTag) {
                maskedTextBox_EnterPort.Text = appSettings.theDataPort;
            }

            // move to the center if text entry box is on the left side
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_userEnterPortNumber.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            // move up if textentry box is in the lower part
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_userEnterPortNumber.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            // move this box to the place which looks right
            panel_userEnterPortNumber.Location = location;

            hideAllBoxes();
            panel_userEnterPortNumber.Show();
        }
        /// <summary>
        /// Positions panel_UserEntry_Number using the port panel's size in the offset, then shows
        /// it.
        /// </summary>
        private void showUserNumberEntry(Point location)
        {
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_userEnterPortNumber.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_userEnterPortNumber.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            hideAllBoxes();
            panel_UserEntry_Number.Location = location;
            panel_UserEntry_Number.Show();
        }
        private void showUserServiceGroupEntry(Point location)
        {
            // xmlTreeView must have a root node. The service group currently stored in the tree is
            // the first child of the serviceGroup node under panelView.
            TreeNode panelViewNode = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            string serviceGroupName = null;
            if (panelViewNode != null)
            {
                TreeNode serviceGroupNode = findSubNode(panelViewNode, global.serviceGroupTag);
                serviceGroupName = (serviceGroupNode.Nodes.Count > 0) ? serviceGroupNode.Nodes[0].Text : null;
            }

            comboBox_ServiceGroup.Items.Clear();

            // The combo box is rebuilt from appSettings.baseNameList, and the item matching the
            // stored group is selected. If a name repeats, the last match stays selected.
            foreach (string item in appSettings.baseNameList)
            {
                comboBox_ServiceGroup.Items.Add(item);
                if ((serviceGroupName != null) && (item == serviceGroupName))
                {
                    comboBox_ServiceGroup.SelectedIndex = comboBox_ServiceGroup.Items.Count - 1;
                }
            }

            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_selectServiceGroup.Size.Width;
            }
            else { location.X += 10; }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_selectServiceGroup.Size.Height);
            }
            else { location.Y += panelY_Offset; }
            hideAllBoxes();
            panel_selectServiceGroup.Location = location;
            panel_selectServiceGroup.Show();
        }
        private void showData_View_PullDown(Point location)
        {
            // Filling the list calls the data service through getViewNames, so opening this panel
            // waits for that call and may show its error message first.
            List<string> array = getViewNames();
            comboBox_View.Items.Clear();
            if (array != null)
            {
                foreach (string name in array)
                {
                    comboBox_View.Items.Add(name);
                }
            }
            // The selection and text are cleared first so a value from an earlier opening is not
            // shown.
            comboBox_View.SelectedIndex = -1;
            comboBox_View.Text = "";
            TreeNode panelViewController = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            TreeNode source = findSubNode(panelViewController, global.sourceViewTag);
            string sourceViewName = ((source != null) && (source.Nodes.Count > 0)) ? source.Nodes[0].Text : "";
            // A matching item is preselected only when the selected node already has a value
            // child. The match is against the source view value in the tree, not against that
            // child.
            if (xmlTreeView.SelectedNode.Nodes.Count > 0)
            {
                for (int i = 0; i < comboBox_View.Items.Count; i++)
                {
                    if (((source != null) && (comboBox_View.Items[i].ToString() == sourceViewName)))
                    {
                        comboBox_View.SelectedIndex = i;
                    }
                }
            }
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_View.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_View.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            hideAllBoxes();
            panel_View.Location = location;
            panel_View.Show();
        }
        /// <summary>
        /// A null array gives an empty combo box. That is the case when getDataNames finds no data
        /// port node.
        /// </summary>
        private void showPanel_DataName_PullDown(List<string> array, Point location)
        {
            comboBox_dataName.Items.Clear();
            if (array != null)
            {
                foreach (string name in array)
                {
                    comboBox_dataName.Items.Add(name);
                }
            }
            comboBox_dataName.SelectedIndex = -1;
            comboBox_dataName.Text = "";
            // When the selected node already holds a value, the entry with the same text is
            // preselected. If it appears more than once, the last one wins.
            if (xmlTreeView.SelectedNode.Nodes.Count > 0)
            {
                for (int i = 0; i < comboBox_dataName.Items.Count; i++)
                {
                    if (comboBox_dataName.Items[i].ToString() == xmlTreeView.SelectedNode.Nodes[0].Text)
                    {
                        comboBox_dataName.SelectedIndex = i;
                    }
                }
            }
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_dataName.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_dataName.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            hideAllBoxes();
            panel_dataName.Location = location;
            panel_dataName.Show();
        }
        /// <summary>
        /// The panel opens at the selected node's bounds, and the point argument is not used.
        /// </summary>
        private void showDataNamePullDown(Point point)
        {
            List<string> array = getDataNames();
            showPanel_DataName_PullDown(array, new Point(xmlTreeView.SelectedNode.Bounds.X, xmlTreeView.SelectedNode.Bounds.Y));
        }
        private void showModelsPullDown(Point location, TreeNode parentNode)
        {
            comboBox_model.Items.Clear();
            // Models are listed only when parentNode is a credit card reader, and for any other
            // parent the combo box stays empty.
            if (parentNode.Text == global.control_creditCardReaderTag)
            {
                foreach (string model in global.creditCardReaderModelsTags)
                {
                    comboBox_model.Items.Add(model);
                }
            }
            // With exactly one model available it is selected at once, so the user only has to
            // confirm.
            if (comboBox_model.Items.Count == 1)
            {
                comboBox_model.SelectedIndex = 0;
            }
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_model.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_model.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            hideAllBoxes();
            panel_model.Location = location;
            panel_model.Show();
        }
        private void showUserKeyboardTypePullDown(Point location)
        {
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_Select_keyboardType.Size.Width;
            }
            else
            {
                location.X += 10;
            }
            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_Select_keyboardType.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }
            hideAllBoxes();
            panel_Select_keyboardType.Location = location;
            panel_Select_keyboardType.Show();
        }
        private void showFontSizePullDown(Point location)
        {
            // The seven sizes are listed from smallest to largest, so index 2 is the normal size
            // that is preselected below.
            comboBox_fontSize.Items.Clear();
            comboBox_fontSize.Items.Add(global.fontXSmallSize);
            comboBox_fontSize.Items.Add(global.fontSmallSize);
            comboBox_fontSize.Items.Add(global.fontNormalSize);
            comboBox_fontSize.Items.Add(global.fontLargeSize);
            comboBox_fontSize.Items.Add(global.fontXLargeSize);
            comboBox_fontSize.Items.Add(global.fontXXLargeSize);
            comboBox_fontSize.Items.Add(global.fontXXXLargeSize);
            // default to be normal font size
            comboBox_fontSize.SelectedIndex = 2;
            comboBox_fontSize.SelectedText = global.fontNormalSize;

            // if it has alread selected a font size, then show this as selected
            TreeNode thisNode = xmlTreeView.SelectedNode;
            // A saved value overrides the default only when the selection is a size node with a
            // non-empty first child. The loop stops at the first item whose text matches it.
            if (thisNode.Text == global.sizeTag && thisNode.Nodes.Count > 0 && 
                !String.IsNullOrEmpty(thisNode.Nodes[0].Text))
            {
                for (int i = 0; i < comboBox_fontSize.Items.Count; i++)
                {
                    if (comboBox_fontSize.Items[i].ToString() == thisNode.Nodes[0].Text)
                    {
                        comboBox_fontSize.SelectedIndex = i;
                        break;
                    }
                }
            }

            // The left and up shifts use panel_View's size, although panel_fontSize is the panel
            // that gets moved.
            if (location.X > (xmlTreeView.Size.Width / 2 - 10))
            {
                location.X = location.X - panel_View.Size.Width;
            }
            else
            {
                location.X += 10;
            }

            if (location.Y > (xmlTreeView.Size.Height / 2))
            {
                location.Y = location.Y - (10 + panel_View.Size.Height);
            }
            else
            {
                location.Y += panelY_Offset;
            }

            hideAllBoxes();
            panel_fontSize.Location = location;
            panel_fontSize.Show();
        }
        #endregion
        #region button clicked call backs
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The trimmed text is split on single spaces, so "my view" gives two parts and "a  b"
            // gives three, one of them empty.
            string valueString = maskedTextBox_userTextEntry.Text.Trim();
            char[] delimiter = new char[1];
            delimiter[0] = ' ';
            string[] valueArray = valueString.Split(delimiter);

            // A view title may not contain spaces. "my view" becomes "my_view_" in the loop and
            // then "my_view" after TrimEnd. Either answer returns without storing anything, so the
            // panel stays open and the user must press OK again.
            if (xmlTreeView.SelectedNode.Parent.Text == global.viewTitleTag && valueArray.Length > 1)
            {
                DialogResult theResult = MessageBox.Show("No space is allowed in view title. Do you want to use '_' to replace space?", "No Space Allowed in Title", MessageBoxButtons.YesNo);
                if (theResult == DialogResult.Yes)
                {
                    maskedTextBox_userTextEntry.Text = "";
                    foreach (string item in valueArray)
                    {
                        maskedTextBox_userTextEntry.Text += (item + "_");
                    }
                    maskedTextBox_userTextEntry.Text = maskedTextBox_userTextEntry.Text.TrimEnd('_');
                }
                return;
            }
            else
            {
                // Old children are cleared so that the entered value becomes the only child of the
                // selected node.
                if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                {
                    xmlTreeView.SelectedNode.Nodes.Clear();
                }
            }
            // The untrimmed text box contents are stored, not valueString, so any leading or
            // trailing spaces stay in the value.
            TreeNode newNode = xmlTreeView.SelectedNode.Nodes.Add(maskedTextBox_userTextEntry.Text);

            panel_userEntry.Hide();
            newNode.Tag = global.removable;
            maskedTextBox_userTextEntry.Text = "";
            xmlTreeView.SelectedNode.ExpandAll();
            // updatePanelUrl runs after the tree changes, so it sees the new value.
            updatePanelUrl();
        }
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            panel_userEntry.Hide();
            // Clearing the Mask lets the next use of the shared text box start without a mask from
            // an earlier entry.
            maskedTextBox_userTextEntry.Mask = null;
        }
        private void button_PortNumber_Connect_Click(object sender, EventArgs e)
        {
            // Empty input changes nothing in the tree, though updatePanelUrl below still runs.
            if (maskedTextBox_EnterPort.Text.Length > 0)
            {
                panel_userEnterPortNumber.Hide();
                if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                {
                    xmlTreeView.SelectedNode.Nodes.Clear();
                }
                string port = maskedTextBox_EnterPort.Text.Trim();
                // The trimmed port replaces any earlier value as the only child of the selected
                // node.
                TreeNode newNode = xmlTreeView.SelectedNode.Nodes.Add(port);
                panel_userEntry.Hide();
                newNode.Tag = global.removable;
                // A data port is stored both in the saved settings and in SelfHost, so later
                // data-service calls use it without a restart.
                if ((string)maskedTextBox_EnterPort.Tag == global.dataPortTag)
                {
                    appSettings.theDataPort = port;
                    appSettings.saveSettings();
                    SelfHost.dataService_PortNumber = port;
                }
                xmlTreeView.SelectedNode.ExpandAll();
                try
                {
                    // When the edited node is the data port, the view pull-down opens next. It
                    // asks the service for view names, and any exception from it is swallowed so
                    // the port stays stored.
                    if (xmlTreeView.SelectedNode.Text == global.dataPortTag)
                    {
                        showData_View_PullDown(new Point(xmlTreeView.SelectedNode.Bounds.X, xmlTreeView.SelectedNode.Bounds.Y));
                    }
                }
                catch { }
            }
            updatePanelUrl();
        }
        private void button_Cancel2_Click(object sender, EventArgs e)
        {
            // Cancelling port entry still makes sure panelView has a viewUrl node and a section
            // node. Missing ones are added from the templates at the end of its children, and
            // existing ones are left as they are.
            panel_userEnterPortNumber.Hide();
            TreeNode panelViewController = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            if (panelViewController != null)
            {
                TreeNode viewUrlnode = findSubNode(panelViewController, global.viewUrlTag);
                if (viewUrlnode == null)
                {
                    viewUrlnode = addViewUrlNode();
                    panelViewController.Nodes.Add(viewUrlnode);
                }
                TreeNode sectionNode = findSubNode(panelViewController, global.sectionTag);
                if (sectionNode == null)
                {
                    sectionNode = addSectionNode();
                    panelViewController.Nodes.Add(sectionNode);
                }
            }
        }
        private List<string> getViewNames()
        {
            // The endpoint is read before the call so the error message can name it even when
            // creating the client fails.
            string endpoint = SelfHost.dataServices_Endpointaddress();
            DataExchangeClient dataClient = null;

            List<string> resultArray = new List<string>();
            try
            {
                dataClient = SelfHost.dataExchangeClient();
                RALVAVAN.ServiceReference1.Listing nameList =
                    dataClient.getViewNameList();

                // A null listing or an empty item array gives a message and an empty list, not
                // null.
                if (nameList == null || nameList.items.Length == 0)
                {
                    MessageBox.Show("No View Names are exposed.");
                }
                else
                {
                    foreach (string item in nameList.items)
                    {
                        resultArray.Add(item);
                    }
                }
                // The client is closed on the success path and aborted when the call fails.
                if (dataClient != null) { dataClient.Close(); }
            }
            catch
            {
                // Any failure aborts the client and returns whatever names were collected before
                // the failure, which is usually none.
                if (dataClient != null) { dataClient.Abort(); }
                MessageBox.Show("Encountered an issue trying to connect the service at " + endpoint +
                    ". Make sure the data port is correct, the data services have been launched, and" +
                    " the port is not blocked by the firewall.");
            }
            return resultArray;
        }
        private List<string> getDataNames()
        {
            // Returns null with a message when no data port node is set up, and returns a list in
            // every other case.
            TreeNode panelViewController = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
            TreeNode theDataPortNode = null;
            if (panelViewController != null)
            {
                theDataPortNode = findSubNode(panelViewController, global.dataPortTag);
            }
            if (theDataPortNode == null)
            {
                MessageBox.Show("Need to setup service point before this operation.");
                return null;
            }
            string dataPortNumber = null;
            if (theDataPortNode.Nodes.Count > 0)
            {
                dataPortNumber = theDataPortNode.Nodes[0].Text;
            }
            // A data port node with no value, or an empty value, falls back to
            // global.defaultDataPortNumber.
            if (dataPortNumber == null || dataPortNumber.Length == 0)
            {
                dataPortNumber = global.defaultDataPortNumber;
            }
            DataExchangeClient dataClient = null;
            List<string> resultArray = new List<string>();

            try
            {
                dataClient = SelfHost.dataExchangeClient();
                TreeNode panelViewController2 = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
                TreeNode source = null;
                if (panelViewController2 != null)
                {
                    source = findSubNode(panelViewController2, global.sourceViewTag);
                }
                // Data names are requested only for the source view recorded in the tree. Without
                // a source view value, the result is an empty list.
                if ((source != null) && (source.Nodes.Count > 0))
                {
                    RALVAVAN.ServiceReference1.Listing nameList =
                        dataClient.getDataNameList(source.Nodes[0].Text);
                    // nameList.items is read directly, so a listing without items throws, and the
                    // catch below reports it as a connection problem.
                    foreach (string item in nameList.items)
                    {
                        resultArray.Add(item);
                    }
                }
            }
            catch
            {
                string endpoint = SelfHost.dataServices_Endpointaddress();
                MessageBox.Show("Encountered an issue trying to connect the service at " + endpoint +
                    ". Make sure the service has been launched and is not blocked by the firewall.");
            }
            finally
            {
                // Close is called only when the client is Opened. A client that failed to open or
                // is faulted is left without Close.
                if ((dataClient != null) && (dataClient.State == CommunicationState.Opened))
                {
                    dataClient.Close();
                }
            }
            return resultArray;
        }
        #endregion
    }
}
