/*
 * Builds and answers the right-click menu of the template tree in xmlTreeView, whose node texts
 * are tag names held in fields of global. A right click selects the clicked node, clears
 * contextMenuStrip_rightMenu and refills it from that node's text, or, for value-holding tags,
 * opens an editor popup or dialog straight away. Each menu entry carries its action in its text:
 * contextMenuStrip_rightMenu_ItemClicked reads the first word and hands off to userAddXmlNode,
 * userRemoveXmlNode, userInsertNode or the new-item handler. All of these work on
 * xmlTreeView.SelectedNode, so the selection made at the start of the mouse handler is the state
 * the later menu click depends on. A tag's value is kept as the first child node of that tag's
 * node.
 */
using System;
using System.IO;
using System.Drawing;
using System.ServiceModel;
using RALVAVAN.iQuipment_PC.iConList;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ServiceModel.Description;
using System.Web;
using System.IO.Ports;
using System.ComponentModel.Design;
using RALVAVAN.iQuipment_PC;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC
{
    public partial class Form_treeView : System.Windows.Forms.Form
    {
        //模板右键菜单
        private void xmlTreeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // 选中右击的项作为激活项，以防止不知道对哪一项进行操作
            xmlTreeView.SelectedNode = e.Node;
        
            // This runs for every mouse button, not just the right one. The parent is read from
            // the node that was just selected, so it is null only for a top-level node. The parent
            // check below guards against that case.
            TreeNode parentNode = xmlTreeView.SelectedNode.Parent;
            // The node's text is its tag name. The chain below compares it with one global tag per
            // branch, and only the first matching branch runs. If the text matches no tag, the
            // menu holds only the remove entry that the parent check may add.
            string theText = e.Node.Text;

            // Determine the selected node after the right Click.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // 弹出来的菜单选项，应根据选中的选项而变化
                contextMenuStrip_rightMenu.Items.Clear();

                // Top-level nodes have no parent, so they skip this check entirely.
                if (parentNode != null)
                {
                    // When global.isEndOfTheNode accepts the parent's text, a remove entry is
                    // offered for any child. It is added before, and apart from, the tag-specific
                    // entries that follow.
                    if (global.isEndOfTheNode(parentNode.Text) == true)
                    {
                        contextMenuStrip_rightMenu.Items.Add(global.remove);
                    }
                }

                // The root node itself gets no remove entry from its own branch.
                if (theText == global.treeRootTag)
                {
                    // Adding a panel view is offered only while none exists under the first root
                    // node. findSubNode returns null when no matching node is found, and each
                    // exists-check in this file compares its result with null.
                    if (findSubNode(xmlTreeView.Nodes[0], global.panelViewTag) == null)
                    {
                        // Each add entry is global.add followed by the tag. The click handler
                        // later recovers the tag by cutting off the length of global.add.
                        contextMenuStrip_rightMenu.Items.Add(global.add + global.panelViewTag);
                    }
                }
                else if (theText == global.panelViewTag)
                {
                    // A panel view can be removed, can take sections and dynamic sections, and can
                    // take the optional tags that userAddXmlNode keeps single.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);

                    contextMenuStrip_rightMenu.Items.Add(global.add + global.sectionTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.dynamicSectionTag);
                    // A "-" entry becomes a separator line in the ToolStrip item collection, not a
                    // clickable item.
                    contextMenuStrip_rightMenu.Items.Add("-");
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.alertTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.backgroundColorTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.viewHeaderTag);
                    contextMenuStrip_rightMenu.Items.Add("-");
                    // isTreeRoot, toolbar and tabbar are each added at most once. Toolbar and
                    // tabbar also refuse to coexist; userAddXmlNode enforces both rules.
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.isTreeRootTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.toolbarTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.tabbarTag);
                }
                else if (theText == global.viewHeaderTag)
                {
                    // A view header gets no menu entries of its own. Its current value, the first
                    // child, prefills the shared text box, and the text-entry popup opens at the
                    // click point. With no child, the box keeps whatever text it last held.
                    if (xmlTreeView.SelectedNode.Nodes.Count>0)
                    maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                    showUserTextEntry(new Point(e.X, e.Y));
                }
                else if (theText == global.toolbarTag)
                {
                    // Toolbar and tabbar nodes offer add entries for their buttons.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.toolbarButtonTag);
                }
                else if (theText == global.tabbarTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.tabbarButtonTag);
                }
                else if (theText == global.toolbarButtonTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    // A button under a bar offers insert rather than add. userInsertNode receives
                    // the word that follows global.insert.
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.toolbarButtonTag);
                }
                else if (theText == global.tabbarButtonTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.tabbarButtonTag);
                }
                else if (theText == global.isTreeRootTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.canSwipeToDeleteTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.sectionTag)
                {
                    // Sections offer insert entries for both section kinds and an add entry for
                    // rows.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.sectionTag);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.dynamicSectionTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.rowTag);
                }
                else if (theText == global.alertTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.alertMessageTag)
                {
                    showDataNamePullDown(new Point(e.X, e.Y));// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.buttonArray)
                {
                    showDataNamePullDown(new Point(e.X, e.Y));// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.dynamicSectionTag)
                {
                    // Dynamic sections take a canSwipeToDelete flag instead of rows.
                    // userAddXmlNode keeps that flag single per section and places it before
                    // dataPort.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.sectionTag);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.dynamicSectionTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.canSwipeToDeleteTag);
                }
                else if (theText == global.titleArrayTag)
                {
                    Point titleArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showDataNamePullDown(titleArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.subTitleArrayTag)
                {
                    Point subTitleArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showDataNamePullDown(subTitleArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.colorArrayTag)
                {
                    Point colorArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showDataNamePullDown(colorArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.photoArrayTag)
                {
                    Point photoArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showDataNamePullDown(photoArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.iconArrayTag)
                {
                    Point iconArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showDataNamePullDown(iconArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.videoArrayTag)
                {
                	Point videoArray_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                	showDataNamePullDown(videoArray_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.posterImageTag)
                {
                	Point posterImage_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                	showDataNamePullDown(posterImage_Location);// 数据名(全局名）接口选择 - 弹出式窗口
                }                
                else if (theText == global.rowTag)
                {
                    // A row offers remove and insert for rows.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.insert + global.rowTag);

                    // A row gets the add-controllers entry only while it has no controllers child.
                    // Through this menu, each row therefore holds at most one controllers node.
                    if (findSubNode(xmlTreeView.SelectedNode, global.controllersTag) == null)
                    {
                        contextMenuStrip_rightMenu.Items.Add(global.add + global.controllersTag);
                    }
                }
                else if (theText == global.controllersTag)
                {
                    // Control types are offered only while the controllers node is empty, so it
                    // receives one control through this menu. Once a control exists, the menu
                    // shows no add entries.
                    if (e.Node.Nodes.Count == 0)
                    {
                        contextMenuStrip_rightMenu.Items.Add(global.add + global.control_defaultTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_reboundButtonsTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_segmentsTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_switchTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_sliderTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_knobTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_pickerTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_textEntryTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_barCodeTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.control_creditCardReaderTag);
                    }
                }
                else if (theText == global.dynamicControllerTag)
                {
                    // The same rule applies to a dynamic controller node: its kinds are offered
                    // only while it has no children.
                    if (e.Node.Nodes.Count == 0)
                    {
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.dynamicController_defaultTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.dynamicController_pickerTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.dynamicController_photoShowTag);
                        contextMenuStrip_rightMenu.Items.Add(global.add +global.dynamicController_videoClipsTag);
                    }
                }
                else if (theText == global.control_defaultTag)
                {
                    // Default controls can carry optional title and subtitle font nodes.
                    // userAddXmlNode adds each of these at most once.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add( "-");

                    contextMenuStrip_rightMenu.Items.Add(global.add + global.titleFontTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.subtitleFontTag);
                }
                else if (theText == global.control_reboundButtonsTag)
                {
                    // Rebound buttons take button children. For this parent, userAddXmlNode also
                    // gives each new button a width node.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add +global.buttonTag);
                }
                else if (theText == global.control_segmentsTag)
                {
                    // Segments take button children too, but those buttons get only a title.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add +global.buttonTag);
                }
                else if (theText == global.control_switchTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.control_sliderTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.control_knobTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.control_pickerTag)
                {
                    // Pickers take dial children, which are built by addDialNode.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add +global.dialTag);
                }
                else if (theText == global.control_textEntryTag)
                {
                    // A text entry can take an isPassword flag, which is a plain leaf node.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add +global.isPasswordTag);
                }
                else if (theText == global.control_barCodeTag)
                {
                    // A barcode control can take an isSimplifiedUI flag, which is a plain leaf
                    // node.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.isSimplifiedUITag);
                }
                else if (theText == global.control_creditCardReaderTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.dynamicController_defaultTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add("-");

                    contextMenuStrip_rightMenu.Items.Add(global.add + global.titleFontTag);
                    contextMenuStrip_rightMenu.Items.Add(global.add + global.subtitleFontTag);
                }
                else if (theText == global.dynamicController_photoShowTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.dynamicController_videoClipsTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }			
                else if (theText == global.modelTag)
                {
                    // The point is captured now, while the click coordinates still refer to this
                    // node.
                    Point model_Location = new Point(e.X, e.Y); 
                    // The models pull-down also receives the parent node, which is null for a
                    // top-level node.
                    showModelsPullDown(model_Location, parentNode);
                }		
                else if (theText == global.dynamicController_pickerTag)
                {
                    // A dynamic picker, like a fixed picker, can take dial children.
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                    contextMenuStrip_rightMenu.Items.Add(global.add +global.dialTag);
                }
                else if (theText == global.dynamicController_pickerTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.dialTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.buttonTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }

                else if (theText == global.viewTitleTag || theText == global.titleTag)
                {
                    // A title under an alert is bound to a data name through the pull-down. Every
                    // other title, including one under a panel view or with no parent, is edited
                    // as free text with its first child as the prefilled value.
                    if (xmlTreeView.SelectedNode != null)
                    {
                        if (xmlTreeView.SelectedNode.Parent!=null)
                        {
                            // The Parent null check above makes this Text read safe.
                            if (xmlTreeView.SelectedNode.Parent.Text == global.alertTag)
                            {
                                showDataNamePullDown(new Point(e.X, e.Y)); // 本节点子节点数量为0 = 数据名（全局名）接口选择 - 弹出式窗口
                            }
                            else
                            {
                                if (xmlTreeView.SelectedNode.Parent.Text == global.panelViewTag)
                                {
                                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                                        maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                                    showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                                }
                                else
                                {
                                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                                        maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                                    showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                                }
                            }
                        }
                        else
                        {
                            // Top-level title nodes are also edited as free text.
                            if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                                maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                            showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                        }
                    }
                }
                else if (theText == global.urlTag || theText == global.tapUrlTag)
                {
                    // Unlike the title branches, the box is emptied when the URL node has no value
                    // yet, so text from an earlier edit is not shown as this node's value.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;
                    else
                    {
                        maskedTextBox_userTextEntry.Text ="";
                    }

                    showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点子节点2个， 第一个为用户自定义文字接口 -弹出式窗口
                }
                else if (theText == global.subtitleTag)
                {

                    // Subtitles prefill from their first child and keep the box's old text when
                    // they have none.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                    showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点子节点2个， 第一个为用户自定义文字接口 -弹出式窗口
                }
                else if (theText == global.iconTag)
                {
                    // Icons are chosen through a modal ImagePicker rather than through the menu.
                    // The dialog's outcome decides where the path comes from, and the result
                    // replaces the node's value.
                    ImagePicker imagePicker = new ImagePicker();

                    string fileNameString = "";
                    // The current value, or an empty string when the icon has none, is handed to
                    // the picker before it opens.
                    if (xmlTreeView.SelectedNode.Nodes != null)
                        if (xmlTreeView.SelectedNode.Nodes.Count >0)
                        fileNameString = xmlTreeView.SelectedNode.Nodes[0].Text;

                    imagePicker.setUrl(fileNameString);

                    // Manual start position is required for the Location set below to take effect.
                    imagePicker.StartPosition = FormStartPosition.Manual;
                    Rectangle screen = Screen.GetWorkingArea(this);
                    // The dialog's top is the click's Y plus the form's top, pulled up when its
                    // bottom would pass the working-area height. Example: a click at Y 700 on a
                    // form at Y 200 gives 900. With a 300-pixel dialog and a 1040-pixel area, 1200
                    // exceeds 1040, so the top becomes 1040 - 300 - panelY_Offset.
                    int offsetY_DialogBox = e.Y + this.Location.Y;
                    if (offsetY_DialogBox + imagePicker.Size.Height > screen.Height)
                    {
                        offsetY_DialogBox = screen.Height - imagePicker.Size.Height - panelY_Offset;
                    }
                    // X is the click's X plus the form's left edge plus 40 pixels.
                    imagePicker.Location = new Point(e.X + this.Location.X + 40, offsetY_DialogBox); // 40 is some offset width

                    // ShowDialog blocks until the picker closes. OK means the picker already holds
                    // a URL; for any other result, its returnType decides which source is used.
                    DialogResult pickerResult = imagePicker.ShowDialog();

                    // The result stays empty unless one of the branches below produces a path.
                    string resultWith_FullPath = "";
                    if (pickerResult == DialogResult.OK)
                    {
                        resultWith_FullPath = imagePicker.urlString; 
                    }
                    else if (imagePicker.returnType == ImagePicker.ReturnType.libFile)
                    {
                        // The image library is a second modal step. Only its OK stores a value,
                        // and the dialog is disposed whether or not an image was picked.
                        Form1 fromImageLib = new Form1();
                        DialogResult secondary = fromImageLib.ShowDialog();//如果结果为使用，则保存数值到XML窗口，若为取消，则不保存直接返回
                        if (secondary == DialogResult.OK)
                        {
                            string imageName = fromImageLib.selectedImage;
                            // The image name is turned into a URL by the file hosting helper and
                            // URL-decoded so the node holds readable text.
                            resultWith_FullPath = fileDownloadHosting.getImageLibUrl(imageName);// Success or not, need to do this, since there is file name afterwards.
                            resultWith_FullPath = HttpUtility.UrlDecode(resultWith_FullPath);
                            // The prefix test is case-insensitive and also accepts https. Any
                            // other answer means the file server gave no URL, so the value is
                            // dropped after a warning.
                            if(!resultWith_FullPath.ToLower().StartsWith("http"))
                            {
                                System.Windows.Forms.MessageBox.Show("The file server is not running. Right click the \"File Server\" menu to configure it then try again.", "File Server Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                resultWith_FullPath = "";
                            }
                        }
                        fromImageLib.Dispose();
                    }
                    else if (imagePicker.returnType == ImagePicker.ReturnType.localFile)
                    {
                        // For a local file, the hosting helper supplies the URL. A null or empty
                        // answer leaves the result empty.
                        string fileUrl = fileDownloadHosting.getFileUrl();
                        if (String.IsNullOrEmpty(fileUrl) == false)
                            resultWith_FullPath = HttpUtility.UrlDecode(fileUrl);

                    }
                    // The picker is disposed only after its urlString and returnType have been
                    // read.
                    imagePicker.Dispose();

                    // The old value is removed before the result is checked. A cancelled or failed
                    // pick therefore leaves the icon node with no child.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        xmlTreeView.SelectedNode.Nodes.Clear();// Remove old values

                    // Only a non-empty path is added back, as the node's single child.
                    if (!String.IsNullOrEmpty(resultWith_FullPath))
                    {
                        xmlTreeView.SelectedNode.Nodes.Add(resultWith_FullPath);
                        xmlTreeView.SelectedNode.ExpandAll();
                    }  
                }
                else if (theText == global.placeHolder)
                {

                    // Placeholder text is edited like a title: it is prefilled from the first
                    // child, and the box keeps its old text when there is none.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        maskedTextBox_userTextEntry.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                    showUserTextEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                }
                else if (theText == global.keyboardType)
                {

                    // Keyboard type is picked from a pull-down rather than typed.
                    showUserKeyboardTypePullDown(new Point(e.X, e.Y));

                }
                else if (theText == global.dataPortTag)
                {
                    // The port box is shared by two tags, so its Tag records which one is being
                    // edited for the code that reads the entry.
                    maskedTextBox_EnterPort.Tag = global.dataPortTag;
                    showUserPortNumberEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                    // The data port is prefilled from appSettings.theDataPort after the popup is
                    // shown.
                    maskedTextBox_EnterPort.Text = appSettings.theDataPort;
                }
                else if (theText == global.serverPortTag)
                {
                    // The server port sets only the Tag and gets no prefill here.
                    maskedTextBox_EnterPort.Tag = global.serverPortTag;
                    showUserPortNumberEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                }
                else if (theText == global.serviceGroupTag)
                {
                    // The service group uses its own entry popup.
                    showUserServiceGroupEntry(new Point(e.X, e.Y)); //本节点子节点数量为1 = 用户自定义文字接口 -弹出式窗口
                }
                else if (theText == global.sourceViewTag)
                {
                    // The source view is chosen from a pull-down of views.
                    showData_View_PullDown(new Point(e.X, e.Y));
                }
                else if (theText == global.sourceDataNameTag)
                {
                    showDataNamePullDown(new Point(e.X, e.Y));
                }
                else if (theText == global.triggerUrl_DataNameTag)
                {
                    showDataNamePullDown(new Point(e.X, e.Y));
                }
                else if (theText == global.maxTag || theText == global.minTag)
                {
                    // Max and min share the numeric entry box. It is prefilled from the first
                    // child when there is one and otherwise keeps its last text.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        maskedTextBox_UserEntry_Number.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                    showUserNumberEntry(new Point(e.X, e.Y)); // 本节点子节点数量为1 = 用户自定义数值接口 -弹出式窗口
                }
                else if (theText == global.widthTag || theText == global.heightTag)
                {
                    // Width and height use the same numeric entry box as max and min.
                    if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                        maskedTextBox_UserEntry_Number.Text = xmlTreeView.SelectedNode.Nodes[0].Text;

                    showUserNumberEntry(new Point(e.X, e.Y)); // 本节点子节点数量为1 = 用户自定义数值接口 -弹出式窗口
                }
                else if (theText == global.colorTag || theText == global.backgroundColorTag)
                {
                    // 打开colorDialog1， 让用户选择颜色
                    colorDialog1.Tag = global.colorTag;
                    // colorDialog1.Tag is set to colorTag for both color and backgroundColor
                    // nodes. Only OK changes anything; cancelling keeps the existing value.
                    DialogResult result = colorDialog1.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        string nodeText=null;
                        Color rgb_alpha = colorDialog1.Color;
                        // The value is stored as text: R, G, B and A separated by "; " and
                        // followed by a label. Example: opaque red (255, 0, 0, 255) becomes "255;
                        // 0; 0; 255;(RGB Alpha)".
                        nodeText = rgb_alpha.R.ToString() + "; " + rgb_alpha.G.ToString() + "; " + rgb_alpha.B.ToString() + "; " + rgb_alpha.A + ";(RGB Alpha)";
                        TreeNode colorNode = new TreeNode(nodeText);
                        // The child's background is painted with the chosen color, so the tree
                        // shows a swatch beside the numbers.
                        colorNode.BackColor = rgb_alpha;

                        // The old value is cleared first, which keeps one color child per node.
                        if (xmlTreeView.SelectedNode.Nodes.Count > 0)
                            xmlTreeView.SelectedNode.Nodes.Clear();// Remove old values

                        colorNode.ExpandAll();
                        xmlTreeView.SelectedNode.Nodes.Add(colorNode);
                        xmlTreeView.SelectedNode.ExpandAll();
                    }

                }
                else if (theText == global.sizeTag)
                {
                    Point fontSize_Location = new Point(e.X, e.Y); //在此获取坐标，以免后面调用此函数时，TreeView光标已经脱离本节点
                    showFontSizePullDown(fontSize_Location);
                }
                else if (theText == global.tabbarBadgeTag)
                {
                    showDataNamePullDown(new Point(e.X, e.Y));  // 数据名（全局名）接口选择 - 弹出式窗口
                }
                else if (theText == global.isSimplifiedUITag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.isPasswordTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.subtitleFontTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                else if (theText == global.titleFontTag)
                {
                    contextMenuStrip_rightMenu.Items.Add(global.remove);
                }
                
                // Show menu only if the right mouse button is clicked.
                contextMenuStrip_rightMenu.Show(xmlTreeView, e.Location);
            }
            // This runs after every click on a node, right or left, with null event args. The
            // AfterSelect handler therefore must not read its EventArgs when it is called from
            // here.
            xmlTreeView_AfterSelect(sender, null);
        }


        /// <summary>
        /// Dispatches on the clicked item's text as built by the mouse handler. The first
        /// space-separated word, lowercased, picks the action, and the rest names the tag. add and
        /// insert are compared after Trim, remove as stored, and the new entry must match
        /// global.newTag exactly.
        /// </summary>
        private void contextMenuStrip_rightMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem toolStripItem = e.ClickedItem;
            string theText = toolStripItem.Text;

            // 拆分：看看/add+被添加的节点名/            ，使add后面的名字获得。ｅｘ：拆分后的数组为（add，被添加的节点名）
            string[] strArray = theText.Split(' ');
            // ToLower applies only to the menu text's first word, so this matches only if the
            // trimmed global.add is itself lowercase.
            if (strArray[0].ToLower() == global.add.Trim())
            {
                // The tag is everything after the add prefix, so the prefix length, not the split,
                // defines the cut. A tag containing spaces is kept whole.
                string addNodeTag = theText.Substring(global.add.Length);
                userAddXmlNode(addNodeTag);
            }
            else if (strArray[0].ToLower() == global.remove)//如果选中的菜单项第一个字符是移除
            {
                // The node removed is the one selected by the right click.
                userRemoveXmlNode();// 把正在选中的节点从xmlTreeView控制中移除
            }
            else if (strArray[0].ToLower() == global.insert.Trim())
            {
                // Insert passes only the second word, or an empty string when there is none.
                string insertNodeTag = strArray.Length > 1 ? strArray[1] : "";
                userInsertNode(insertNodeTag);
            }
            else if (theText == (global.newTag))
            {
                // Reuses the new-item menu handler, with this form as sender and null args.
                newToolStripMenuItem_Click(this, null);
            }
        }

        /// <summary>
        /// Creates the node named by nodeTag under the selected node, or for single-instance tags
        /// reuses the existing one, then selects and expands the result. Builders such as
        /// addSectionNode return detached nodes with their default children, and each branch
        /// attaches the node itself. Tags placed before dataPort take its index, so the new node
        /// lands just above it; without a dataPort child they go to index 0.
        /// </summary>
        private void userAddXmlNode(string nodeTag)
        {
            TreeNode selectedNode = xmlTreeView.SelectedNode;
            TreeNode addedNode = null;

            if (nodeTag == global.panelViewTag)
            {
                // A new panel view starts with viewTitle and dataPort children, with dataPort
                // last. The later before-dataPort insertions rely on that order.
                TreeNode panelViewNode = selectedNode.Nodes.Add(global.panelViewTag);
                panelViewNode.Nodes.Add(global.viewTitleTag);
                panelViewNode.Nodes.Add(global.dataPortTag);
                addedNode = panelViewNode;
            }
            else if (nodeTag == global.isTreeRootTag)
            {
                // Both lookups search the selected node, which is the panel view the menu entry
                // was offered on.
                TreeNode oldNode = findSubNode(xmlTreeView.SelectedNode, global.isTreeRootTag);
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag);
                // Inserting at dataPort's index pushes dataPort down by one. Example: children
                // [viewTitle, dataPort] give index 1, and the result is [viewTitle, isTreeRoot,
                // dataPort].
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                // Adding an existing flag again does not duplicate it; the old node is selected
                // instead.
                if (oldNode == null)
                {
                    addedNode = selectedNode.Nodes.Insert(insertIndex, global.isTreeRootTag);
                }
                else
                {
                    addedNode = oldNode;
                }
            }
            else if (nodeTag == global.triggerUrl_DataNameTag)
            {
                // The triggerUrl data name follows the same single-instance, before-dataPort rule.
                TreeNode oldNode = findSubNode(xmlTreeView.SelectedNode, global.triggerUrl_DataNameTag);
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag);
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                if (oldNode == null)
                {
                    addedNode = selectedNode.Nodes.Insert(insertIndex, global.triggerUrl_DataNameTag);
                }
                else
                {
                    addedNode = oldNode;
                }
            }
            else if (nodeTag == global.tabbarTag)
            {
                // Tabbar and toolbar exclude each other. When the other bar exists, nothing is
                // added, a message explains why, and that existing bar is selected.
                TreeNode tabBarNode = findSubNode(xmlTreeView.SelectedNode, global.tabbarTag);
                TreeNode toolBarNode = findSubNode(xmlTreeView.SelectedNode, global.toolbarTag);
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag); // 放在dataPort节点之前
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                if (tabBarNode == null)
                {
                    if (toolBarNode == null)
                    {
                        // addTabBarNode returns a detached node, which is then placed before
                        // dataPort.
                        addedNode = addTabBarNode();
                        selectedNode.Nodes.Insert(insertIndex, addedNode);
                    }
                    else
                    {
                        addedNode = toolBarNode;
                        System.Windows.Forms.MessageBox.Show("Tabbar and toolbar cannot coexist. Remove the existing toolbar before adding a tabbar.");
                    }
                }
                else
                {
                    // An existing tabbar is reused and selected instead of a second one being
                    // added.
                    addedNode = tabBarNode;
                }
            }
            else if (nodeTag == global.toolbarTag)
            {
                TreeNode toolBarNode = findSubNode(xmlTreeView.SelectedNode, global.toolbarTag);
                TreeNode tabBarNode = findSubNode(xmlTreeView.SelectedNode, global.tabbarTag);
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag);// 放在dataPort节点之前
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                if (toolBarNode == null)
                {
                    if (tabBarNode == null)
                    {
                        // addToolBarNode likewise returns a detached node, which is inserted
                        // before dataPort.
                        addedNode = addToolBarNode();
                        selectedNode.Nodes.Insert(insertIndex, addedNode);
                    }
                    else
                    {
                        addedNode = tabBarNode;
                        System.Windows.Forms.MessageBox.Show("Toolbar and tabbar cannot coexist. Remove the existing tabbar node before adding a toolbar.");
                    }
                }
                else
                {
                    // An existing toolbar is reused and selected.
                    addedNode = toolBarNode;
                }
            }
            else if (nodeTag == global.toolbarButtonTag)
            {
                // Buttons are expanded before being appended so their children show at once, and
                // the parent bar is expanded too. These two branches do not set addedNode.
                TreeNode toolBarButtonNode = addToolBarButtonNode();
                toolBarButtonNode.ExpandAll();
                selectedNode.Nodes.Add(toolBarButtonNode);
                selectedNode.Expand();
            }
            else if (nodeTag == global.tabbarButtonTag)
            {
                TreeNode tabBarButtonNode = addTabBarButtonNode();
                tabBarButtonNode.ExpandAll();
                selectedNode.Nodes.Add(tabBarButtonNode);
                selectedNode.Expand();
            }
            else if (nodeTag == global.canSwipeToDeleteTag)
            {
                // canSwipeToDelete is kept single and placed before dataPort.
                TreeNode oldNode = findSubNode(xmlTreeView.SelectedNode, global.canSwipeToDeleteTag);
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag);
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                if (oldNode == null)
                {
                    addedNode = selectedNode.Nodes.Insert(insertIndex, global.canSwipeToDeleteTag);
                }
                else
                {
                    addedNode = oldNode;
                }
            }
            else if (nodeTag == global.alertTag)
            {
                // The alert is looked up under the panel view of the first root node, and at most
                // one alert is kept there.
                TreeNode panelViewNode = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);

                // Find the dataPort node position to insert prior to.
                TreeNode dataPortNode = findSubNode(xmlTreeView.SelectedNode, global.dataPortTag); // 放在dataPort节点之前
                // The dataPort index comes from the selected node's children. The alert entry is
                // offered from the panel view menu, so that is the node being searched.
                int insertIndex = dataPortNode != null ? dataPortNode.Index : 0;

                TreeNode oldNode = null;
                if (panelViewNode != null)
                {
                    oldNode = findSubNode(panelViewNode, global.alertTag);
                }
                if (oldNode == null)
                {
                    addedNode = addAlertNode();
                    // The panel view is looked up again before inserting. When there is none, the
                    // new alert is not attached to the tree.
                    TreeNode newPanelViewNode = findSubNode(xmlTreeView.Nodes[0], global.panelViewTag);
                    if (newPanelViewNode != null)
                    {
                        newPanelViewNode.Nodes.Insert(insertIndex, addedNode);
                    }
                }
                else
                {
                    addedNode = oldNode;
                }
            }
            else if (nodeTag == global.sectionTag)
            {
                // Sections, rows and controls are appended at the end of the selected node's
                // children, with their defaults taken from the builders.
                addedNode = addSectionNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.dynamicSectionTag)
            {
                addedNode = addDynamicSectionNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.rowTag)
            {
                addedNode = addRowNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.controllersTag)
            {
                // Controllers starts empty. The mouse handler then offers control types while it
                // has no children.
                addedNode = selectedNode.Nodes.Add(global.controllersTag);
            }
            else if (nodeTag == global.control_defaultTag)
            {
                addedNode = addDefaultNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_reboundButtonsTag)
            {
                addedNode = addReboundButtonsNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_segmentsTag)
            {
                addedNode = addSegmentsNode();
                selectedNode.Nodes.Add(addedNode);
            }

            else if (nodeTag == global.control_switchTag)
            {
                addedNode = addSwitchNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_sliderTag)
            {
                addedNode = addSliderNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_knobTag)
            {
                addedNode = addKnobNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_pickerTag)
            {
                addedNode = addPickerNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_textEntryTag)
            {
                addedNode = addTextEntryNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_barCodeTag)
            {
                addedNode = addBarCodeReaderNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.control_creditCardReaderTag)
            {
                addedNode = addCreditCardReaderNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.isSimplifiedUITag)
            {
                // Flag tags are plain leaf nodes with no value child.
                addedNode = new TreeNode(global.isSimplifiedUITag);
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.isPasswordTag)
            {
                addedNode = new TreeNode(global.isPasswordTag);
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.dialTag)
            {
                addedNode = addDialNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.buttonTag)
            {
                // Each button starts with a title child that holds its label value.
                addedNode = new TreeNode(global.buttonTag);
                addedNode.Nodes.Add(global.titleTag);

                // Only buttons under rebound buttons get a width node; segment buttons get just a
                // title.
                if (selectedNode.Text == global.control_reboundButtonsTag)
                {
                    addedNode.Nodes.Add(global.widthTag); // ReboundButtons - width 是可选的
                }

                selectedNode.Nodes.Add(addedNode);
            }

            // 动态控制器
            else if (nodeTag == global.dynamicController_defaultTag)
            {
                // This node is built inline rather than through a builder. Its four array children
                // are bound to data names through the pull-down in the mouse handler.
                addedNode = new TreeNode(global.dynamicController_defaultTag);
                addedNode.Nodes.Add(global.titleArrayTag);
                addedNode.Nodes.Add(global.subTitleArrayTag);
                addedNode.Nodes.Add(global.colorArrayTag);
                addedNode.Nodes.Add(global.iconArrayTag);
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.dynamicController_pickerTag)
            {
                // Dynamic picker, photo show and video clip nodes come from their builders and are
                // appended.
                addedNode = addDynamicPickerNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.dynamicController_photoShowTag)
            {
                addedNode = addDynamicPhotoShowNode();
                selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.dynamicController_videoClipsTag)
            {
            	addedNode = addDynamicVideoClipsNode();
            	selectedNode.Nodes.Add(addedNode);
            }
            else if (nodeTag == global.backgroundColorTag)
            {
                // Background color is kept single and placed first among the selected node's
                // children.
                addedNode = findSubNode(selectedNode, global.backgroundColorTag);
                if (addedNode == null)
                {
                    addedNode = new TreeNode(global.backgroundColorTag);
                    selectedNode.Nodes.Insert(0, addedNode);
                }
            }
            else if (nodeTag == global.viewHeaderTag)
            {
                // View header follows the same rule: it is kept single and inserted at index 0.
                addedNode = findSubNode(selectedNode, global.viewHeaderTag);
                if (addedNode == null)
                {
                    addedNode = new TreeNode(global.viewHeaderTag);
                    selectedNode.Nodes.Insert(0, addedNode);
                }
            }
            else if (nodeTag == global.titleFontTag)
            {

                // Font nodes are kept single and appended at the end.
                addedNode = findSubNode(selectedNode, global.titleFontTag);
                if (addedNode == null)
                {
                    addedNode = addTitleFontNode();
                    selectedNode.Nodes.Add(addedNode);
                }
            }
            else if (nodeTag == global.subtitleFontTag)
            {
                addedNode = findSubNode(selectedNode, global.subtitleFontTag);
                if (addedNode == null)
                {
                    addedNode = addSubtitleFontNode();
                    selectedNode.Nodes.Add(addedNode);
                }
            }

            // Selecting the result makes it the target of the next menu action.
            xmlTreeView.SelectedNode = addedNode;

            // The node is expanded only when one exists, so its default children show at once.
            if (addedNode != null)
                addedNode.ExpandAll();
        }

        /// <summary>
        /// Asks for Yes/No confirmation, naming the node's text. On Yes, the selected node is
        /// removed together with all of its children; No leaves the tree unchanged.
        /// </summary>
        private void userRemoveXmlNode()
        {
            System.Windows.Forms.DialogResult feedback = System.Windows.Forms.MessageBox.Show("Are you sure to remove the node \"" + xmlTreeView.SelectedNode.Text + "\"?",
                                                                                               "permanently  Remove a Node",
                                                                                               System.Windows.Forms.MessageBoxButtons.YesNo);

            if (feedback == System.Windows.Forms.DialogResult.Yes)
            {
                xmlTreeView.SelectedNode.Remove();
            }
        }
    }
}
