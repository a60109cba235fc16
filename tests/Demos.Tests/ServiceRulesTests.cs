/*
 * Checks how values, view changes and alert messages pass between the program and a phone on a
 * view named "rules". The checks go through the fixture's phone client and the service's static
 * methods. Each test starts from a reset state, with "value" posted as "posted" for all devices.
 * The last two tests count the service's event handlers across sessions and post from several
 * threads at once.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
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
            // xUnit builds the class anew for each test, so this reset and post run before every
            // test.
            ServiceState.reset();
            DataExchangeService.servicePostData(view, "value", "posted");
        }

        [Fact]
        public void viewChangeReachesThePhoneUntilReset()
        {
            string ip = "192.0.2.31";
            // These six words reach the phone unchanged.
            foreach (string word in new[] { "self", "refresh", "back", "pop", "root", "home" })
            {
                DataExchangeService.serviceRequestViewChange(ip, view, word);
                Assert.Equal(word, phone.clientCheckViewChange(ip, view));
            }

            // Any other target comes back with ".xml" appended.
            DataExchangeService.serviceRequestViewChange(ip, view, "next");
            Assert.Equal("next.xml", phone.clientCheckViewChange(ip, view));
            phone.clientResetViewChange(ip, view);
            Assert.Null(phone.clientCheckViewChange(ip, view));

            // A change to "Rules", the view's own name in another case, is not recorded, so the
            // phone reads null.
            DataExchangeService.serviceRequestViewChange(ip, view, "Rules");
            Assert.Null(phone.clientCheckViewChange(ip, view));
        }

        [Fact]
        public void alertMessageReachesThePhoneUntilReset()
        {
            string ip = "192.0.2.32";
            DataExchangeService.serviceRequestAlertMessage(ip, view, "Title", "Body");
            // The title and body reach the phone joined by ";".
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
                // The set is ignored rather than raising an error; the read after the finally
                // shows "value" still "posted".
                phone.clientSetData(ip, view, "value", "changed");
                DataExchangeService.disableGetData = true;
                Assert.Null(phone.getData(ip, view, "value"));
            }
            finally
            {
                // Both flags are static, so they are cleared even if an assertion fails. Otherwise
                // later tests in the collection would be refused too.
                DataExchangeService.disableGetData = false;
                DataExchangeService.disableSetData = false;
            }
            Assert.Equal("posted", phone.getData(ip, view, "value"));
        }

        [Fact]
        public void newDeviceGetsItsOwnCopyOfPostedValues()
        {
            string a = "192.0.2.34", b = "192.0.2.35";
            // Setting a value for device a changes only a's copy. Device b, first seen here,
            // starts from the posted value.
            phone.clientSetData(a, view, "value", "mine");
            Assert.Equal("mine", phone.getData(a, view, "value"));
            Assert.Equal("posted", phone.getData(b, view, "value"));
        }

        /// <summary>
        /// Every phone session gets a service object of its own; the service's own handlers on
        /// its static events stay one each however many sessions come.
        /// </summary>
        [Fact]
        public void newSessionsAddNoHandlers()
        {
            // The event field is private, so reflection reads its delegate to count the handlers
            // before and after.
            FieldInfo getEvent = typeof(DataExchangeService).GetField("clientGetData_ID_Event", BindingFlags.Static | BindingFlags.NonPublic);
            int handlers = ((Delegate)getEvent.GetValue(null)).GetInvocationList().Length;
            for (int i = 0; i < 3; i++)
            {
                // Each connect opens a new session on the fixture's host, and closing it ends that
                // session before the next one starts.
                DataExchangeServiceInterface session = Service.connect(Service.port);
                Assert.Equal("posted", session.getData("192.0.2.36", view, "value"));
                ((ICommunicationObject)session).Close();
            }
            Assert.Equal(handlers, ((Delegate)getEvent.GetValue(null)).GetInvocationList().Length);
        }

        /// <summary>
        /// The program posts per device and to all devices while new devices connect, each on a
        /// thread of its own: nothing throws and no posted value is lost.
        /// </summary>
        [Fact]
        public void postsAndNewDevicesAtTheSameTimeLoseNothing()
        {
            const int count = 2000;
            Exception failure = null;
            bool connecting = true;
            // Each thread runs its body 2000 times. failure keeps an exception thrown by any
            // thread, and a later exception overwrites it.
            Action<Action<int>> loop = body => { try { for (int i = 0; i < count; i++) body(i); } catch (Exception ex) { failure = ex; } };
            // Two threads post per device under separate key ranges. A third creates service
            // objects and reads for new device keys. The fourth posts to all devices only while
            // that third thread is still running, so the two overlap.
            Thread[] threads =
            {
                new Thread(() => loop(i => DataExchangeService.servicePostData("10.1.0." + i, view, "value", "10.1.0." + i))),
                new Thread(() => loop(i => DataExchangeService.servicePostData("10.2.0." + i, view, "value", "10.2.0." + i))),
                new Thread(() => { loop(i => new DataExchangeService().getData("10.3.0." + i, view, "value")); connecting = false; }),
                new Thread(() => loop(i => { if (connecting) DataExchangeService.servicePostData(view, "value", "all"); })),
            };
            foreach (Thread thread in threads)
            {
                thread.Start();
            }
            foreach (Thread thread in threads)
            {
                thread.Join();
            }
            Assert.Null(failure);
            // Every per-device post from both posting threads must still read back as its own
            // value.
            for (int i = 0; i < count; i++)
            {
                Assert.Equal("10.1.0." + i, DataExchangeService.serviceGetData("10.1.0." + i, view, "value"));
                Assert.Equal("10.2.0." + i, DataExchangeService.serviceGetData("10.2.0." + i, view, "value"));
            }
        }
    }
}
