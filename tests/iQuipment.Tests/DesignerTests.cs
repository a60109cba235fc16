/*
 * Runs the main designer window against the tests' own settings and drives it as a user would
 * through its private handlers. The MainWindow fixture writes settings.txt (server, server port,
 * data port) into Programs.folder, builds Form_treeView on a thread of its own without showing it,
 * and on Dispose closes every WebServiceHost in appSettings.hostList. Being an IClassFixture, one
 * MainWindow serves every DesignerTests test, so groups, hosts, files and settings left by one
 * test are still there in the next, and several tests restore what they change. The tests cover
 * the iphone group hosted at start, building and writing a view's XML, adding and removing groups,
 * cancelling the HTTP switch, saving base addresses and settings, and the file server.
 */
extern alias wcf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel.Web;
using System.Windows.Forms;
using GlobalAndAppSettings;
using RALVAVAN;
using RALVAVAN.iQuipment_PC;
using RALVAVAN.iQuipment_PC.FileDownload;
using Xunit;

namespace iQuipment.Tests
{
    /// <summary>
    /// The main window as the program starts it (after the licence check, in the trial), with
    /// settings of the tests' own: server 127.0.0.1 on a port of the tests' own.
    /// </summary>
    public class MainWindow : IDisposable
    {
        /// <summary>
        /// Differs from Programs' data port (18301) and phone port (18302), so the window's hosts
        /// share no port with the phone endpoint or the data service.
        /// </summary>
        public const int serverPort = 18303;
        public Window<Form_treeView> window;

        public MainWindow()
        {
            // Set before the window is built, so its start works in the tests' own folder;
            // startHostsTheIphoneGroup later finds "baseName=iphone" written to the same
            // settings.txt.
            appSettings.settingsFolder = Programs.folder;
            Directory.CreateDirectory(Programs.folder);
            File.WriteAllLines(Path.Combine(Programs.folder, "settings.txt"), new[] { "serverName=127.0.0.1", "theServerPort=" + serverPort, "theDataPort=" + Programs.dataPort });
            // false builds the window without showing it, as Window<T> describes for the main
            // window.
            window = new Window<Form_treeView>(() => new Form_treeView(), false);
        }

        /// <summary>
        /// Closing the hosts the window opened frees their ports; clearing the shared list leaves
        /// no closed host behind in it.
        /// </summary>
        public void Dispose()
        {
            foreach (WebServiceHost host in appSettings.hostList)
            {
                host.Close();
            }
            appSettings.hostList.Clear();
        }
    }

    [Collection("iQuipment")]
    public class DesignerTests : IClassFixture<MainWindow>
    {
        Window<Form_treeView> window;
        TreeView tree;

        public DesignerTests(Programs programs, MainWindow main)
        {
            // The window and its tree come from the shared fixture; each test instance only looks
            // them up.
            window = main.window;
            tree = (TreeView)window.field("xmlTreeView");
        }

        [Fact]
        public void startHostsTheIphoneGroup()
        {
            // The test does nothing before asserting, so the iphone group is hosted by the
            // window's start alone.
            Assert.Contains("iphone", appSettings.baseNameList);
            Assert.Contains("baseName=iphone", File.ReadAllLines(Path.Combine(Programs.folder, "settings.txt")));
            // The data port written to settings.txt has reached SelfHost.
            Assert.Equal(Programs.dataPort.ToString(), SelfHost.dataService_PortNumber);
            string page = new WebClient().DownloadString("http://127.0.0.1:" + MainWindow.serverPort + "/iphone/hello/");
            Assert.Contains("Hello", page);
        }

        /// <summary>
        /// Selects the node on the window's thread, then calls the right-menu handler with a new
        /// ToolStripMenuItem that belongs to no menu, so the handler acts on the item's text alone,
        /// built from global's constants.
        /// </summary>
        void menu(TreeNode selected, string item)
        {
            window.form.Invoke(new MethodInvoker(() => tree.SelectedNode = selected));
            window.call("contextMenuStrip_rightMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(item)));
        }

        /// <summary>
        /// The right-click editor builds a view, a title entered for it writes the view as
        /// "title.xml" where SelfHost serves it, and Open reads the same tree back.
        /// </summary>
        [Fact]
        public void editorBuildsAndWritesAView()
        {
            // New gives a fresh tree with one root node.
            window.call("newToolStripMenuItem_Click", null, null);
            TreeNode root = tree.Nodes[0];
            // A new panel view comes with two children, title and source.port.
            menu(root, global.add + global.panelViewTag);
            TreeNode view = root.Nodes[0];
            Assert.Equal(new[] { "title", "source.port" }, texts(view));

            // The added section is appended after those two, at index 2, with a title and one row
            // that holds source.dataName, height and controllers.
            menu(view, global.add + global.sectionTag);
            TreeNode section = view.Nodes[2];
            Assert.Equal(new[] { "title", "row" }, texts(section));
            Assert.Equal(new[] { "source.dataName", "height", "controllers" }, texts(section.Nodes[1]));
            // Inserting on the section places the dynamic section before it, at index 2, and
            // pushes the section to index 3; the section variable still points at it.
            menu(section, global.insert + global.dynamicSectionTag);
            Assert.Equal("dynamicSection", view.Nodes[2].Text);
            // Inserting on a row adds a sibling row in the same section, giving title, row, row.
            menu(section.Nodes[1], global.insert + global.rowTag);
            Assert.Equal(new[] { "title", "row", "row" }, texts(section));

            // With the view's title selected, the text entered and confirmed by OK becomes the
            // title and names the file, pump.xml in the current folder.
            window.form.Invoke(new MethodInvoker(() => tree.SelectedNode = view.Nodes[0]));
            MaskedTextBox entry = (MaskedTextBox)window.field("maskedTextBox_userTextEntry");
            entry.Invoke(new MethodInvoker(() => entry.Text = "pump"));
            window.call("button_OK_Click", null, null);

            string xml = File.ReadAllText("pump.xml");
            Assert.Contains("<title>pump</title>", xml);
            Assert.Contains("<source.port>" + Programs.dataPort + "</source.port>", xml);
            // The link is built from the server address, the server port, the group name iphone
            // and the file name.
            Assert.Contains("<http>http://127.0.0.1:" + MainWindow.serverPort + "/iphone/xml/pump.xml</http>", xml);

            TreeView reopened = new TreeView();
            reopened.Nodes.Add(TreeView_Xml.openXmlFile_IntoTreeView("pump.xml").Nodes[0]);
            // A reopened tree written back as reopened.xml matches pump.xml exactly, so the write
            // and read lose nothing.
            TreeView_Xml.TreeViewToXml(reopened, "reopened");
            Assert.Equal(xml, File.ReadAllText("reopened.xml"));

            // "remove" on a nested row, answered Yes, takes the row and its subtree; the next
            // entry writes the view without it.
            IAsyncResult removing = window.form.BeginInvoke(new MethodInvoker(() => menu(section.Nodes[2], global.remove)));
            window.press("Yes");
            window.form.EndInvoke(removing);
            Assert.Equal(new[] { "title", "row" }, texts(section));
            window.form.Invoke(new MethodInvoker(() => tree.SelectedNode = view.Nodes[0]));
            entry.Invoke(new MethodInvoker(() => entry.Text = "pump"));
            // Entering the title again rewrites pump.xml from the tree as it is now.
            window.call("button_OK_Click", null, null);
            // Counts "<row>" by splitting on it: "a<row>b<row>c" splits into 3 pieces, which gives
            // 2.
            int rows(string text) => text.Split(new[] { "<row>" }, StringSplitOptions.None).Length - 1;
            // The whole file holds exactly one "<row>" fewer than before.
            Assert.Equal(rows(xml) - 1, rows(File.ReadAllText("pump.xml")));

            // A server port entered in the shared port box stays the view's value and is not
            // taken for the data port.
            TreeNode serverPort = (TreeNode)window.form.Invoke(new Func<TreeNode>(() => view.Nodes.Add(global.serverPortTag)));
            // A right-click on the server-port node puts it in the shared port box, and Connect
            // then stores the box's value under that node.
            window.call("xmlTreeView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(serverPort, MouseButtons.Right, 1, 10, 10));
            window.call("button_PortNumber_Connect_Click", null, null);
            Assert.Equal(MainWindow.serverPort.ToString(), serverPort.Nodes[0].Text);
            Assert.Equal(Programs.dataPort.ToString(), appSettings.theDataPort);
            // The node's first child holds 18303, while theDataPort and SelfHost's data port stay
            // 18301.
            Assert.Equal(Programs.dataPort.ToString(), SelfHost.dataService_PortNumber);
        }

        /// <summary>
        /// Returns the texts of the node's direct children in order, one level deep.
        /// </summary>
        static string[] texts(TreeNode node)
        {
            List<string> list = new List<string>();
            foreach (TreeNode child in node.Nodes)
            {
                list.Add(child.Text);
            }
            return list.ToArray();
        }

        [Fact]
        public void viewNamesComeFromTheWindowsProgram()
        {
            // Data posted from the Windows program's side under a view name is enough for the
            // designer to list that name.
            wcf::RALVAVAN.WCF.DataExchangeService.servicePostData("designer view", "level", "1");
            Assert.Contains("designer view", (List<string>)window.call("getViewNames"));
        }

        [Fact]
        public void newGroupIsHostedAtItsOwnAddress()
        {
            TextBox groupName = (TextBox)window.field("textBox_Config_GroupName_Add");
            groupName.Invoke(new MethodInvoker(() => groupName.Text = "Shop"));
            window.call("button_OK_Config_GroupName_Add_Click", null, null);
            // The group is stored under its lower-case name.
            Assert.Contains("shop", appSettings.baseNameList);
            string shop = "http://127.0.0.1:" + MainWindow.serverPort + "/shop/hello/";
            Assert.Contains("Hello", new WebClient().DownloadString(shop));

            // Services > Groups > Remove, answered Yes: with no group picked every host stays,
            // among them the one at the server's own address that the HTTP test opens.
            ComboBox names = (ComboBox)window.field("comboBox_Config_GroupName_Remove");
            // Opens the remove panel, selects the name in the combo box (null selects none), then
            // starts the remove handler with BeginInvoke, because it asks Yes or No.
            void removeGroup(string name)
            {
                window.call("removeGroupsToolStripMenuItem_Click", null, null);
                names.Invoke(new MethodInvoker(() => names.SelectedItem = name));
                IAsyncResult removing = window.form.BeginInvoke(new MethodInvoker(() => window.call("button_OK_Config_GroupName_Remove_Click", null, null)));
                window.press("Yes");
                window.form.EndInvoke(removing);
            }
            string root = appSettings.getBaseAddress("", false);
            window.call("addHttpHost", root);
            removeGroup(null);
            Assert.Contains("Hello", new WebClient().DownloadString(root + "hello/"));
            Assert.Contains("Hello", new WebClient().DownloadString(shop));

            // A removed group is no longer served, and is hosted again when it is added again.
            removeGroup("shop");
            Assert.DoesNotContain("shop", appSettings.baseNameList);
            Assert.Throws<WebException>(() => new WebClient().DownloadString(shop));
            // The name box still reads "Shop", so clicking Add again hosts the group again at the
            // same address.
            window.call("button_OK_Config_GroupName_Add_Click", null, null);
            Assert.Contains("Hello", new WebClient().DownloadString(shop));
        }

        /// <summary>
        /// Security > Disable HTTP, unchecked again and answered No at the restart question,
        /// leaves HTTP off.
        /// </summary>
        [Fact]
        public void reEnablingHttpCanBeCancelled()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)window.field("disableHTTPnoneSecureToolStripMenuItem");
            // Setting and check mark both start at "HTTP disabled", so the click is the
            // unchecking.
            appSettings.disable_UnsecureHttp = true;
            window.form.Invoke(new MethodInvoker(() => item.Checked = true));
            try
            {
                // The handler asks a restart question in a modal box, so it is started with
                // BeginInvoke and answered by press.
                IAsyncResult asking = window.form.BeginInvoke(new MethodInvoker(() => window.call("disableHTTPnoneSecureToolStripMenuItem_Click", null, EventArgs.Empty)));
                window.press("No");
                Assert.True(appSettings.disable_UnsecureHttp);
                window.form.EndInvoke(asking);
                // After the handler returns, the item is checked again.
                Assert.True(item.Checked);
            }
            finally
            {
                // Restores HTTP and the check mark even when an assert fails, because later tests
                // use the same window.
                appSettings.disable_UnsecureHttp = false;
                window.form.Invoke(new MethodInvoker(() => item.Checked = false));
            }
        }

        [Fact]
        public void baseAddressesAndSettingsSurviveARestart()
        {
            // A base address is scheme, server, port, group name and a trailing slash; an empty
            // group gives the server's root.
            Assert.Equal("http://127.0.0.1:" + MainWindow.serverPort + "/", appSettings.getBaseAddress("", false));
            appSettings.theServerPort = "";
            appSettings.theServer_SSL_Port = "";
            // With the ports empty, http falls back to port 80 and https to 443.
            Assert.Equal("http://127.0.0.1:80/iphone/", appSettings.getBaseAddress("iphone", false));
            Assert.Equal("https://127.0.0.1:443/iphone/", appSettings.getBaseAddress("iphone", true));
            appSettings.theServer_SSL_Port = "18443";
            appSettings.requiredLogin = true;
            appSettings.saveSettings();

            // Changed in memory after the save, so the values asserted after loadSettings can only
            // have come from the file.
            appSettings.theServer_SSL_Port = null;
            appSettings.requiredLogin = false;
            appSettings.loadSettings();
            // The name "group" need not be hosted; the address is built from whatever name is
            // given.
            Assert.Equal("https://127.0.0.1:18443/group/", appSettings.getBaseAddress("group", true));
            Assert.True(appSettings.requiredLogin);
            Assert.Contains("iphone", appSettings.baseNameList);
            // The save above stored an empty server port, so the fixture's port and login setting
            // are written back for the tests that follow.
            appSettings.theServerPort = MainWindow.serverPort.ToString();
            appSettings.requiredLogin = false;
            appSettings.saveSettings();
        }

        [Fact]
        public void fileServerAnswersAFilesBytes()
        {
            appSettings.fileServerIPAddress = "127.0.0.1";
            // The file server gets its address and port before it is built, on 18304, beside the
            // other test ports.
            appSettings.fileServerPort = "18304";
            HostingFileService fileServer = new HostingFileService();
            fileServer.startServer();
            try
            {
                byte[] bytes = { 137, 80, 78, 71, 0, 255 };
                File.WriteAllBytes(Path.Combine(FileDownloadService.getBaseFolder(), "an icon.png"), bytes);
                // The downloaded bytes must equal the written ones, so the file is served
                // unchanged.
                Assert.Equal(bytes, new WebClient().DownloadData(fileServer.getImageLibUrl("an icon.png")));
                WebException missing = Assert.Throws<WebException>(() => new WebClient().DownloadData(fileServer.baseUri_getFile() + "missing.png"));
                // A missing file is answered with HTTP 404 rather than an empty body.
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
            }
            finally
            {
                // Reset even when an assert fails, so no later test sees this address or port.
                appSettings.fileServerIPAddress = null;
                appSettings.fileServerPort = null;
            }
        }
    }
}
