/*
 * Calls SelfHost through the phone channel that Programs hosts on BasicHttpBinding, with
 * DataExchangeService playing the Windows program that holds the data. The constructor turns login
 * off and empties SelfHost.ApproveIP and the account lists, because all of them are static and
 * shared by every test in the collection. Requests go through Programs.request, which wraps one
 * get, set or delete in the URL-encoded view document a phone sends; callFrom sends a raw SOAP
 * call from a second loopback address. The tests cover the hello and registration pages,
 * GetXmlPage before and after login, registration turning into an open request, data passing both
 * ways, and refusal without login.
 */
extern alias wcf;
using System.IO;
using GlobalAndAppSettings;
using RALVAVAN;
using RALVAVAN.iQuipment_PC;
using Xunit;
using DataExchangeService = wcf::RALVAVAN.WCF.DataExchangeService;

namespace iQuipment.Tests
{
    /// <summary>
    /// SelfHost as the phone calls it, with a Windows program's DataExchangeService behind it.
    /// </summary>
    [Collection("iQuipment")]
    public class PhoneServiceTests
    {
        /// <summary>
        /// The shared fixture that supplies the phone channel and the request helpers.
        /// </summary>
        Programs programs;

        public PhoneServiceTests(Programs programs)
        {
            this.programs = programs;
            // Tests that need login turn it on themselves; the constructor turns it off again for
            // the next test.
            appSettings.requiredLogin = false;
            // ApproveIP and the account lists are static, so clearing them keeps what one test
            // adds out of the next.
            SelfHost.ApproveIP.Clear();
            UserApproveProcess.openRequests.Clear();
            UserApproveProcess.approvedUsers.Clear();
            UserApproveProcess.approvedDevices.Clear();
            UserApproveProcess.blackListDevices.Clear();
        }

        [Fact]
        public void helloAndRegistrationPages()
        {
            Assert.Contains("Hello", Programs.read(programs.phone.hello_Http()));
            Assert.Equal("Hello From RALVAVAN Via Get", Programs.read(programs.phone.hello_get()));
            // The registration page is a view named Registration whose trigger asks for
            // viewTrigger_Registration, the name registrationBecomesAnOpenRequest later asks
            // SelfHost for.
            string registration = Programs.read(programs.phone.GetRegistrationPage());
            Assert.Contains("<source.view>Registration</source.view>", registration);
            Assert.Contains("<trigger.url.dataName>viewTrigger_Registration</trigger.url.dataName>", registration);
        }

        [Fact]
        public void viewPageIsTheLoginViewUntilTheDeviceLogsIn()
        {
            // Written to the current folder, the Programs folder, and served word for word while
            // login is off.
            File.WriteAllText("pump.xml", "<start><view><title>pump</title></view></start>");
            Assert.Equal("<start><view><title>pump</title></view></start>", Programs.read(programs.phone.GetXmlPage("pump.xml")));
            // A missing page is answered with a text message naming it rather than a fault.
            Assert.Contains("missing.xml page not found.", Programs.read(programs.phone.GetXmlPage("missing.xml")));

            appSettings.requiredLogin = true;
            Assert.Contains("<title>Login</title>", Programs.read(programs.phone.GetXmlPage("pump.xml")));
            // Another device asking for another page does not change where this one is sent.
            Assert.Contains("GetXmlPageResult", Programs.callFrom("127.0.0.2", "GetXmlPage", "<pageName>tank.xml</pageName>"));

            // The login value is name;device;number, and it fails while the account is not
            // approved.
            Assert.Contains("Login failed. Please register.", programs.request("Login", "set", "login", "ann;phone-1;555"));
            UserApproveProcess.approvedUsers["ann"] = new UserApproveProcess.aUserAccount { accountName = "ann" };
            UserApproveProcess.approvedDevices.Add("phone-1");
            string answer = programs.request("Login", "set", "login", "ann;phone-1;555");
            Assert.Contains("Login successfully. Please continue.", answer);
            Assert.Contains("<view.Next>pump.xml</view.Next>", answer);
            Assert.Contains("<title>pump</title>", Programs.read(programs.phone.GetXmlPage("pump.xml")));

            Assert.Contains("Logout successfully.", programs.request("Login", "set", "logout", "logout"));
            // Logging out brings back the Login view for the same page.
            Assert.Contains("<title>Login</title>", Programs.read(programs.phone.GetXmlPage("pump.xml")));
        }

        [Fact]
        public void registrationBecomesAnOpenRequest()
        {
            // Three set requests build one registration: the account value carries
            // name;device;number, then the email, then the submit.
            programs.request("Registration", "set", "accountName", "bob;phone-2;556");
            programs.request("Registration", "set", "email", "bob@example.com");
            string answer = programs.request("Registration", "set", "submit", "submit");
            Assert.Contains("Received registration request. Wait for approval.", answer);
            Assert.Contains("<view.Next>back</view.Next>", answer);
            // Exactly one open request, whose device comes from the second part of the account
            // value.
            UserApproveProcess.aMembershipRequest request = Assert.Single(UserApproveProcess.openRequests);
            Assert.Equal("phone-2", request.deviceID);
            Assert.Equal("bob@example.com", request.account.email);

            // The same submit again is a duplicate while the request is open and "already
            // registered" once it is accepted.
            Assert.Contains("Duplicate request.", programs.request("Registration", "set", "submit", "submit"));
            Assert.True(UserApproveProcess.AcceptAMembershipRequest(request));
            Assert.Contains("You are already registered.", programs.request("Registration", "set", "submit", "submit"));
            // A get of the trigger sends the phone on to Login.xml.
            Assert.Contains("<dataValue>Login.xml</dataValue>", programs.request("Registration", "get", "viewTrigger_Registration", ""));
        }

        [Fact]
        public void dataRequestsReachTheWindowsProgram()
        {
            DataExchangeService.servicePostData("tank", "level", "5");
            Assert.Contains("<dataValue>5</dataValue>", programs.request("tank", "get", "level", ""));

            Assert.Contains("<dataValue>7</dataValue>", programs.request("tank", "set", "level", "7"));
            // A value set by the phone is read back on the program's side.
            Assert.Equal("7", DataExchangeService.serviceGetData("127.0.0.1", "tank", "level"));

            // A phone's number is taken as the type of the program's value, whole.
            DataExchangeService.servicePostData("tank", "litres", 3000000000L);
            // 4000000001 is larger than int's maximum, 2147483647, and is still returned whole
            // with dataType long.
            Assert.Contains("<dataValue>4000000001</dataValue><dataType>long</dataType>", programs.request("tank", "set", "litres", "4000000001"));

            // The alert waits for the next request to the tank view, whatever its mode.
            DataExchangeService.serviceRequestAlertMessage("127.0.0.1", "tank", "Alarm", "too high");
            string answer = programs.request("tank", "delete", "level", "7");
            Assert.Contains("<view.Next>self</view.Next>", answer);
            Assert.Contains("<message>Alarm;too high</message>", answer);
            // The message arrives once: the next get carries none.
            Assert.DoesNotContain("<message>", programs.request("tank", "get", "level", ""));
        }

        [Fact]
        public void requestsWithoutLoginAreRefused()
        {
            appSettings.requiredLogin = true;
            Assert.Equal("", programs.request("tank", "get", "level", ""));
        }
    }
}
