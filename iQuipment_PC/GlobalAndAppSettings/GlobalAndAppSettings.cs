using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Web;

namespace GlobalAndAppSettings
{
    /// <summary>
    /// Names shared by the view designer and the phone service. The tags are the XML element
    /// names that phones read; add, remove and insert are the right-menu words.
    /// </summary>
    public static class global
    {
        /// <summary>
        /// add and insert end with a space and remove does not, so text compared against these must
        /// carry the same spacing.
        /// </summary>
        public const string add = "add ";
        public const string remove = "remove";
        public const string insert = "insert ";
        public const string newTag = "new";
        public const string removable = "removable";

        public const string treeRootTag = "start";
        public const string panelViewTag = "view";
        public const string viewTitleTag = "title";
        public const string viewUrlTag = "view.url";
        public const string securityNoneTag = "http";
        public const string securityHttpsTag = "https";
        public const string dataPortTag = "source.port";
        public const string serverPortTag = "server.port";
        public const string serverPort_SSL_Tag = "server.sslPort";
        public const string serviceGroupTag = "service.group";
        public const string sourceViewTag = "source.view";
        public const string sourceDataNameTag = "source.dataName";
        public const string triggerUrl_DataNameTag = "trigger.url.dataName";
        public const string viewHeaderTag = "viewHeader";
        public const string backgroundColorTag = "backgroundColor";
        public const string isTreeRootTag = "isTreeRoot";
        public const string toolbarTag = "toolbar";
        public const string tabbarTag = "tabbar";
        public const string toolbarButtonTag = "toolbarButton";
        public const string tabbarButtonTag = "tabbarButton";
        public const string tabbarBadgeTag = "badge";
        public const string alertTag = "alert";
        public const string alertMessageTag = "message";
        public const string buttonArray = "buttonArray";
        public const string sectionTag = "section";
        public const string dynamicSectionTag = "dynamicSection";
        public const string canSwipeToDeleteTag = "canSwipeToDelete";
        public const string rowTag = "row";
        public const string titleTag = "title";
        public const string subtitleTag = "subtitle";
        public const string urlTag = "url";
        public const string tapUrlTag = "tap.url";
        public const string detailedViewTag = "detailedView";
        public const string heightTag = "height";
        public const string widthTag = "width";
        public const string colorTag = "color";
        public const string iconTag = "icon";
        public const string minTag = "min";
        public const string maxTag = "max";
        public const string sizeTag = "size";
        public const string modelTag = "model";
        public const string placeHolder = "placeHolder";
        public const string keyboardType = "keyboardType";
        public const string isPasswordTag = "isPassword";
        public const string isSimplifiedUITag = "isSimplifiedUI";
        public const string titleFontTag = "titleFont";
        public const string subtitleFontTag = "subtitleFont";
        public const string buttonTag = "button";
        public const string dialTag = "dial";

        public const string controllersTag = "controllers";
        public const string control_defaultTag = "default";
        public const string control_reboundButtonsTag = "buttons";
        public const string control_segmentsTag = "segments";
        public const string control_switchTag = "switch";
        public const string control_sliderTag = "slider";
        public const string control_knobTag = "knob";
        public const string control_pickerTag = "picker";
        public const string control_textEntryTag = "textEntry";
        public const string control_barCodeTag = "barCode";
        public const string control_creditCardReaderTag = "creditCardReader";

        public const string dynamicControllerTag = "dynamicControllers";
        public const string dynamicController_defaultTag = "dynamic.default";
        public const string dynamicController_pickerTag = "dynamic.picker";
        public const string dynamicController_photoShowTag = "dynamic.photoShow";
        public const string dynamicController_videoClipsTag = "dynamic.videoClips";
        public const string titleArrayTag = "titleArray";
        public const string subTitleArrayTag = "subtitleArray";
        public const string colorArrayTag = "colorArray";
        public const string iconArrayTag = "iconArray";
        public const string photoArrayTag = "photoArray";
        public const string videoArrayTag = "videoArray";
        public const string posterImageTag = "posterImage";

        public const string fontXSmallSize = "XSmall";
        public const string fontSmallSize = "Small";
        public const string fontNormalSize = "Normal";
        public const string fontLargeSize = "Large";
        public const string fontXLargeSize = "XLarge";
        public const string fontXXLargeSize = "XXLarge";
        public const string fontXXXLargeSize = "XXXLarge";

        public static readonly string[] iPhoneKeyboards = { "Default", "ASCIICapable", "NumbersAndPunctuation", "URL", "NumberPad", "PhonePad", "NamePhonePad", "EmailAddress" };
        public static readonly string[] creditCardReaderModelsTags = { "default" };

        public const string defaultDataPortNumber = "8001";
        public const string defaultServer_SSL_PortNumber = "443";

        public const string numberTypePassword = "number";
        public const string alphabetTypePassword = "alphabet";

        public const string loginViewName = "Login";
        public const string loginDataName = "login";
        public const string logoutDataName = "logout";
        public const string loginRedirectDataName = "viewTrigger_Login";
        public const string registrationViewName = "Registration";
        public const string registrationAccountName = "accountName";

        public enum registrationResponse { success, duplicateRequest, alreadyRegistered }

        public static bool isLicensed = false;

        // Tags whose children are values that the user enters or picks.
        static readonly string[] endOfTheNodeTags = { viewTitleTag, securityNoneTag, securityHttpsTag, dataPortTag, serverPortTag, serverPort_SSL_Tag,
            serviceGroupTag, sourceViewTag, sourceDataNameTag, triggerUrl_DataNameTag, viewHeaderTag, backgroundColorTag, tabbarBadgeTag, alertMessageTag,
            buttonArray, subtitleTag, urlTag, tapUrlTag, heightTag, widthTag, colorTag, iconTag, minTag, maxTag, sizeTag, modelTag, placeHolder,
            keyboardType, titleArrayTag, subTitleArrayTag, colorArrayTag, iconArrayTag, photoArrayTag, videoArrayTag, posterImageTag };

        public static bool isEndOfTheNode(string tag)
        {
            // Exact, case-sensitive match; a null tag gives false. Because titleTag and
            // viewTitleTag are both "title", a row's title also counts as an end-of-node tag.
            return Array.IndexOf(endOfTheNodeTags, tag) >= 0;
        }
    }

    /// <summary>
    /// The program's settings, kept in one plain "name=value" file; a list keeps one line an item.
    /// </summary>
    public static class appSettings
    {
        /// <summary>
        /// Per-user application data folder; saveSettings creates it on demand.
        /// </summary>
        public static string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iQuipment_PC");

        public static string serverName = "localhost";
        public static string theServerPort;
        public static string theServer_SSL_Port;
        public static string theDataPort;
        public static string fileServerIPAddress;
        public static string fileServerPort;
        public static bool enableHttps;
        public static bool disable_UnsecureHttp;
        public static bool requiredLogin;
        public static string passwordType = global.numberTypePassword;
        public static List<string> baseNameList = new List<string>();
        public static List<string> servicesList = new List<string>();
        /// <summary>
        /// Not written by saveSettings, so it is rebuilt each run rather than restored.
        /// </summary>
        public static List<WebServiceHost> hostList = new List<WebServiceHost>();

        static string settingsFile()
        {
            return Path.Combine(settingsFolder, "settings.txt");
        }

        public static string getBaseAddress(string baseName, bool https)
        {
            // Empty or missing ports fall back to 443 for https and 80 for http.
            string port = https ? (String.IsNullOrEmpty(theServer_SSL_Port) ? global.defaultServer_SSL_PortNumber : theServer_SSL_Port) : (String.IsNullOrEmpty(theServerPort) ? "80" : theServerPort);
            string group = String.IsNullOrEmpty(baseName) ? "" : baseName + "/";
            return (https ? "https" : "http") + "://" + serverName + ":" + port + "/" + group;
        }

        public static void loadSettings()
        {
            // The lists are cleared before the file check, so a missing file leaves them empty
            // while scalar settings keep their current values.
            baseNameList.Clear();
            servicesList.Clear();
            if (!File.Exists(settingsFile()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(settingsFile()))
            {
                // Split on the first '=' only, so a value may itself contain '='; a name never
                // can.
                int i = line.IndexOf('=');
                // Lines with no '=' are skipped, as are unknown names in the switch.
                if (i < 0)
                {
                    continue;
                }
                // A name saved from a null string comes back as "", which getBaseAddress treats
                // the same as null.
                string value = line.Substring(i + 1);
                // A repeated scalar name keeps the last value; repeated list names add items in
                // file order.
                switch (line.Substring(0, i))
                {
                    case "serverName": serverName = value; break;
                    case "theServerPort": theServerPort = value; break;
                    case "theServer_SSL_Port": theServer_SSL_Port = value; break;
                    case "theDataPort": theDataPort = value; break;
                    case "fileServerIPAddress": fileServerIPAddress = value; break;
                    case "fileServerPort": fileServerPort = value; break;
                    // Matches the "True" that bool.ToString writes in saveSettings; anything else,
                    // including "true", reads as false.
                    case "enableHttps": enableHttps = value == "True"; break;
                    case "disable_UnsecureHttp": disable_UnsecureHttp = value == "True"; break;
                    case "requiredLogin": requiredLogin = value == "True"; break;
                    // Taken as written, with no check against numberTypePassword or
                    // alphabetTypePassword.
                    case "passwordType": passwordType = value; break;
                    case "baseName": baseNameList.Add(value); break;
                    case "service": servicesList.Add(value); break;
                }
            }
        }

        public static void saveSettings()
        {
            List<string> lines = new List<string>();
            lines.Add("serverName=" + serverName);
            lines.Add("theServerPort=" + theServerPort);
            lines.Add("theServer_SSL_Port=" + theServer_SSL_Port);
            lines.Add("theDataPort=" + theDataPort);
            lines.Add("fileServerIPAddress=" + fileServerIPAddress);
            lines.Add("fileServerPort=" + fileServerPort);
            lines.Add("enableHttps=" + enableHttps);
            lines.Add("disable_UnsecureHttp=" + disable_UnsecureHttp);
            lines.Add("requiredLogin=" + requiredLogin);
            lines.Add("passwordType=" + passwordType);
            // One line per item, with scalars before lists; loadSettings rebuilds the lists in
            // this order.
            foreach (string baseName in baseNameList)
            {
                lines.Add("baseName=" + baseName);
            }
            foreach (string service in servicesList)
            {
                lines.Add("service=" + service);
            }
            // WriteAllLines does not create missing folders; CreateDirectory does nothing if the
            // folder already exists.
            Directory.CreateDirectory(settingsFolder);
            // Overwrites the whole file, so settings held only in the file and not in these fields
            // are lost.
            File.WriteAllLines(settingsFile(), lines);
        }
    }
}
