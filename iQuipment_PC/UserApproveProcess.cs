/*
 * Holds membership state in four static collections that every caller shares: open requests,
 * approved accounts keyed by account name, approved device IDs and blocked device IDs. A request
 * enters through SubmitMemberShipRequest, which raises newRequestEvent. AcceptAMembershipRequest
 * or rejectARequest then takes the request off the open list and sets its viewTrigger.
 * isAuthorized checks a device and account name against those lists. saveSettings writes all four
 * collections to accounts.txt in the settings folder, and loadSettings replaces the in-memory
 * state with that file's contents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC
{
    /// <summary>
    /// The membership rules: open requests from phones, approved users and devices, and the
    /// devices that are blocked. Kept in one plain file beside the program's settings.
    /// </summary>
    public static class UserApproveProcess
    {
        public class aUserAccount
        {
            public string accountName = "";
            public string phoneNumber = "";
            public string email = "";
            public string firstName = "";
            public string lastName = "";
        }

        public class aMembershipRequest
        {
            public aUserAccount account = new aUserAccount();
            public string deviceID = "";
            /// <summary>
            /// SubmitMemberShipRequest overwrites this with the submission time, and loadSettings
            /// overwrites it with the stored time.
            /// </summary>
            public DateTime applicationDate = DateTime.Now;
            /// <summary>
            /// Stays null until the request is accepted (login view name plus ".xml") or rejected
            /// ("back"). It is not saved, so a reloaded request has it null again.
            /// </summary>
            public string viewTrigger;
        }

        public static List<aMembershipRequest> openRequests = new List<aMembershipRequest>();
        /// <summary>
        /// Keyed by accountName, so approving or loading another account with the same name
        /// replaces the stored details.
        /// </summary>
        public static Dictionary<string, aUserAccount> approvedUsers = new Dictionary<string, aUserAccount>();
        public static List<string> approvedDevices = new List<string>();
        public static List<string> blackListDevices = new List<string>();

        /// <summary>
        /// The event carries no arguments. It is raised after the request is already in
        /// openRequests, so a handler can read the request from there.
        /// </summary>
        public delegate void openRequestAdded();
        public static event openRequestAdded newRequestEvent;

        public static bool isAuthorized(string deviceID, string accountName)
        {
            // Device and account are checked separately: a non-blocked approved device passes with
            // any approved account name. The null test runs before ContainsKey, which would throw
            // on a null key.
            return !isDeviceInBlackList(deviceID) && isDeviceInApprovedList(deviceID) && accountName != null && approvedUsers.ContainsKey(accountName);
        }

        public static global.registrationResponse SubmitMemberShipRequest(aMembershipRequest request)
        {
            if (isAuthorized(request.deviceID, request.account.accountName))
            {
                return global.registrationResponse.alreadyRegistered;
            }
            // A second request from the same device is refused while the first is open, whatever
            // account it names. The reference test catches the same object submitted twice.
            if (openRequests.Exists(r => r == request || r.deviceID == request.deviceID))
            {
                return global.registrationResponse.duplicateRequest;
            }
            request.applicationDate = DateTime.Now;
            openRequests.Add(request);
            if (newRequestEvent != null)
            {
                newRequestEvent();
            }
            return global.registrationResponse.success;
        }

        /// <summary>
        /// A blocked device or a request without an account name cannot be accepted.
        /// </summary>
        public static bool AcceptAMembershipRequest(aMembershipRequest request)
        {
            // When refused, the request stays in openRequests and its viewTrigger is unchanged.
            if (isDeviceInBlackList(request.deviceID) || String.IsNullOrEmpty(request.account.accountName))
            {
                return false;
            }
            approvedUsers[request.account.accountName] = request.account;
            if (!approvedDevices.Contains(request.deviceID))
            {
                approvedDevices.Add(request.deviceID);
            }
            // List.Remove just returns false when the request is not listed, so accepting an
            // unsubmitted request still approves it.
            openRequests.Remove(request);
            request.viewTrigger = global.loginViewName + ".xml";
            return true;
        }

        public static void rejectARequest(aMembershipRequest request)
        {
            // Only the request is dropped: no account or device list changes, and the device is
            // not blocked.
            openRequests.Remove(request);
            request.viewTrigger = "back";
        }

        public static void addDeviceToBlackList(string deviceID)
        {
            if (!blackListDevices.Contains(deviceID))
            {
                blackListDevices.Add(deviceID);
            }
        }

        public static void removeDeviceFromBlackList(string deviceID)
        {
            blackListDevices.Remove(deviceID);
        }

        public static void removeDeviceFromWhiteList(string deviceID)
        {
            // The account stays approved, but isAuthorized fails for this device from then on.
            approvedDevices.Remove(deviceID);
        }

        public static void revokeAnAccount(string accountName)
        {
            // The account's devices stay approved, but isAuthorized fails for this name on every
            // device.
            approvedUsers.Remove(accountName);
        }

        public static bool isDeviceInApprovedList(string deviceID)
        {
            return approvedDevices.Contains(deviceID);
        }

        public static bool isDeviceInBlackList(string deviceID)
        {
            return blackListDevices.Contains(deviceID);
        }

        static string accountsFile()
        {
            return Path.Combine(appSettings.settingsFolder, "accounts.txt");
        }

        static string accountLine(aUserAccount account)
        {
            // Writes five fields in the order readAccount reads them back. A tab inside any field
            // would shift every later field on reload.
            return String.Join("\t", account.accountName, account.phoneNumber, account.email, account.firstName, account.lastName);
        }

        static aUserAccount readAccount(string[] fields, int start)
        {
            aUserAccount account = new aUserAccount();
            account.accountName = fields[start];
            account.phoneNumber = fields[start + 1];
            account.email = fields[start + 2];
            account.firstName = fields[start + 3];
            account.lastName = fields[start + 4];
            return account;
        }

        /// <summary>
        /// One line an entry: "user", "device", "blocked" or "request", then its tab-separated fields.
        /// </summary>
        public static void saveSettings()
        {
            List<string> lines = new List<string>();
            foreach (aUserAccount account in approvedUsers.Values)
            {
                lines.Add("user\t" + accountLine(account));
            }
            foreach (string deviceID in approvedDevices)
            {
                lines.Add("device\t" + deviceID);
            }
            foreach (string deviceID in blackListDevices)
            {
                lines.Add("blocked\t" + deviceID);
            }
            foreach (aMembershipRequest request in openRequests)
            {
                // The "o" format is round-trip, and loadSettings parses it with RoundtripKind, so
                // the DateTimeKind survives. The fields are tag, date, device ID and then the five
                // account fields, which is why readAccount starts at index 3.
                lines.Add("request\t" + request.applicationDate.ToString("o", CultureInfo.InvariantCulture) + "\t" + request.deviceID + "\t" + accountLine(request.account));
            }
            // File.WriteAllLines does not create missing folders, so the folder is created first.
            // Each save replaces the whole file.
            Directory.CreateDirectory(appSettings.settingsFolder);
            File.WriteAllLines(accountsFile(), lines);
        }

        public static void loadSettings()
        {
            // Clearing before the file test means a missing file leaves all four collections empty
            // instead of keeping earlier state.
            openRequests.Clear();
            approvedUsers.Clear();
            approvedDevices.Clear();
            blackListDevices.Clear();
            if (!File.Exists(accountsFile()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(accountsFile()))
            {
                string[] fields = line.Split('\t');
                // Lines whose first field is not one of the four tags, empty lines included, are
                // skipped.
                switch (fields[0])
                {
                    case "user":
                        aUserAccount account = readAccount(fields, 1);
                        approvedUsers[account.accountName] = account;
                        break;
                    case "device":
                        approvedDevices.Add(fields[1]);
                        break;
                    case "blocked":
                        blackListDevices.Add(fields[1]);
                        break;
                    case "request":
                        aMembershipRequest request = new aMembershipRequest();
                        request.applicationDate = DateTime.Parse(fields[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                        request.deviceID = fields[2];
                        request.account = readAccount(fields, 3);
                        openRequests.Add(request);
                        break;
                }
            }
        }
    }
}
