/*
 * Checks the three demo programs against the data exchange service. StartTests runs each demo's
 * executable under mono and polls the service on port 8001 until it lists the demo's view. The
 * other classes create a demo's Form1 in this process through Window<T>. They then set and read
 * values as a phone would, through the shared fixture's client on the fixture's own port. Those
 * classes share the "service" collection, so they never run at the same time.
 */
using System;
using System.Diagnostics;
using System.Threading;
using RALVAVAN.WCF;
using Xunit;

namespace Demos.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Started as its user starts it, each demo opens the service on port 8001 and, from its
        /// window, lists its view there.
        /// </summary>
        [Theory]
        [InlineData(typeof(Demo_4.Form1), "my dynamic section")]
        [InlineData(typeof(Demo_1.Form1), "my dynamic section")]
        [InlineData(typeof(Demo_bareBone.Form1), "my View Name")]
        public void demoStartsAndOpensTheService(Type form, string view)
        {
            // CodeBase: the test runner loads a shadow copy, without the exe's libraries beside it.
            Process demo = Process.Start("mono", "\"" + new Uri(form.Assembly.CodeBase).LocalPath + "\"");
            // The finally kills the demo even when the assertion fails, so no process is left
            // holding port 8001 for the next case.
            try
            {
                Listing views = null;
                // Sixty tries, half a second apart, give the demo about 30 seconds. Connection
                // errors while it starts are swallowed and retried.
                for (int i = 0; i < 60 && views == null; i++)
                {
                    Thread.Sleep(500);
                    try
                    {
                        views = Service.connect(8001).getViewNameList();
                    }
                    catch (Exception)
                    {
                    }
                }
                // If no try succeeded, views is still null and this line throws, which fails the
                // case.
                Assert.Contains(view, views.items);
            }
            finally
            {
                demo.Kill();
                demo.WaitForExit();
            }
        }
    }

    [Collection("service")]
    public class Demo4Tests : IDisposable
    {
        const string view = "my dynamic section";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a fresh window, and Window
        /// resets the service state first.
        /// </summary>
        Window<Demo_4.Form1> window = new Window<Demo_4.Form1>();
        DataExchangeServiceInterface phone;

        public Demo4Tests(Service service)
        {
            phone = service.phone;
        }

        [Fact]
        public void barCodeBecomesTheTable()
        {
            string ip = "192.0.2.41";
            phone.clientSetData(ip, view, "bar code", "a;b");
            Assert.Equal("a;b", window.text("richTextBox_barCode"));
            // Each entry of the bar code, split at ";", comes back with "(+)" appended: "a;b"
            // gives "a(+);b(+)".
            Assert.Equal("a(+);b(+)", phone.getData(ip, view, "row array"));

            phone.clientSetData(ip, view, "selected item", "b(+)");
            Assert.Equal("b(+)", window.text("textBox_selectedItem"));

            // An empty bar code also clears the row array and the selected item.
            phone.clientSetData(ip, view, "bar code", "");
            Assert.Equal("", phone.getData(ip, view, "bar code"));
            Assert.Equal("", phone.getData(ip, view, "row array"));
            Assert.Equal("", phone.getData(ip, view, "selected item"));
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }

    [Collection("service")]
    public class Demo1Tests : IDisposable
    {
        const string view = "my dynamic section";
        Window<Demo_1.Form1> window = new Window<Demo_1.Form1>();
        DataExchangeServiceInterface phone;

        public Demo1Tests(Service service)
        {
            phone = service.phone;
        }

        [Fact]
        public void swipeRemovesTheItemForThatDeviceOnly()
        {
            string a = "192.0.2.11", b = "192.0.2.12";
            Assert.Equal("Apple;Orange;Plum", phone.getData(a, view, "row array"));
            Assert.Equal("Apple", phone.getData(a, view, "selected item"));

            phone.clientSetData(a, view, "selected item", "Plum");
            // After device a removes "Orange", the server-side read and the phone read agree.
            // Device b still has all three items and its own selection.
            phone.clientDeleteData(a, view, "row array", "Orange");
            Assert.Equal("Apple;Plum", DataExchangeService.serviceGetData(a, view, "row array"));
            Assert.Equal("Apple;Plum", phone.getData(a, view, "row array"));
            Assert.Equal("Plum", phone.getData(a, view, "selected item"));

            Assert.Equal("Apple;Orange;Plum", phone.getData(b, view, "row array"));
            Assert.Equal("Apple", phone.getData(b, view, "selected item"));
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }

    [Collection("service")]
    public class DemoBareBoneTests : IDisposable
    {
        const string view = "my View Name";
        const string variable = "1st Exposed variable";
        Window<Demo_bareBone.Form1> window = new Window<Demo_bareBone.Form1>();
        DataExchangeServiceInterface phone;

        public DemoBareBoneTests(Service service)
        {
            phone = service.phone;
        }

        [Fact]
        public void phoneListsReadsAndSetsTheExposedVariable()
        {
            string ip = "192.0.2.21";
            Assert.Contains(view, phone.getViewNameList().items);
            Assert.Contains(variable, phone.getDataNameList(view).items);
            // An exposed variable that nobody has set reads as an empty string.
            Assert.Equal("", phone.getData(ip, view, variable));

            phone.clientSetData(ip, view, variable, "set by phone");
            Assert.Equal("set by phone", phone.getData(ip, view, variable));
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
