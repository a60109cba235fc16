using RALVAVAN.WCF;
using Xunit;

namespace Demos.Tests
{
    /// <summary>
    /// The rules of RALVAVAN.WCF that the phone side relies on, on a view of the tests' own.
    /// </summary>
    [Collection("service")]
    public class ServiceRulesTests
    {
        const string view = "rules";
        DataExchangeServiceInterface phone;

        public ServiceRulesTests(Service service)
        {
            phone = service.phone;
            ServiceState.reset();
            DataExchangeService.servicePostData(view, "value", "posted");
        }

        [Fact]
        public void viewChangeReachesThePhoneUntilReset()
        {
            string ip = "192.0.2.31";
            foreach (string word in new[] { "self", "refresh", "back", "pop", "root", "home" })
            {
                DataExchangeService.serviceRequestViewChange(ip, view, word);
                Assert.Equal(word, phone.clientCheckViewChange(ip, view));
            }

            DataExchangeService.serviceRequestViewChange(ip, view, "next");
            Assert.Equal("next.xml", phone.clientCheckViewChange(ip, view));
            phone.clientResetViewChange(ip, view);
            Assert.Null(phone.clientCheckViewChange(ip, view));

            DataExchangeService.serviceRequestViewChange(ip, view, "Rules");
            Assert.Null(phone.clientCheckViewChange(ip, view));
        }

        [Fact]
        public void alertMessageReachesThePhoneUntilReset()
        {
            string ip = "192.0.2.32";
            DataExchangeService.serviceRequestAlertMessage(ip, view, "Title", "Body");
            Assert.Equal("Title;Body", phone.clientCheckAlertMessage(ip, view));
            phone.clientResetAlertMessage(ip, view);
            Assert.Null(phone.clientCheckAlertMessage(ip, view));
        }

        [Fact]
        public void disabledGetAndSetAreRefused()
        {
            string ip = "192.0.2.33";
            try
            {
                DataExchangeService.disableSetData = true;
                phone.clientSetData(ip, view, "value", "changed");
                DataExchangeService.disableGetData = true;
                Assert.Null(phone.getData(ip, view, "value"));
            }
            finally
            {
                DataExchangeService.disableGetData = false;
                DataExchangeService.disableSetData = false;
            }
            Assert.Equal("posted", phone.getData(ip, view, "value"));
        }

        [Fact]
        public void newDeviceGetsItsOwnCopyOfPostedValues()
        {
            string a = "192.0.2.34", b = "192.0.2.35";
            phone.clientSetData(a, view, "value", "mine");
            Assert.Equal("mine", phone.getData(a, view, "value"));
            Assert.Equal("posted", phone.getData(b, view, "value"));
        }
    }
}
