using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Dibal.S500;
using Xunit;

namespace ValvoTo.Tests.Devices
{
    // Dibal's native Dibalscop.dll can't be had, so these tests run the managed part of Actions: the scale's network
    // check (against a listener on 127.0.0.1 standing in for the scale), the records it builds, and what a send does
    // when the native library is missing.
    public class DibalS500Tests
    {
        private readonly Actions _actions = new Actions();

        private object Private(string method, params object[] args)
        {
            return typeof(Actions).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_actions, args);
        }

        private static Actions.DibalScale[] Scales()
        {
            return new[] { new Actions.DibalScale(1, "127.0.0.1", 3001, 3000, "500RANGE", "", "", 0, "", "127.0.0.1") };
        }

        [Fact]
        public void CheckScaleNetwork_IsTrueWhenTheScaleAcceptsOnPort80()
        {
            TcpListener scale = new TcpListener(IPAddress.Loopback, 80);
            scale.Start();
            try
            {
                Assert.True(_actions.CheckScaleNetwork("127.0.0.1"));
            }
            finally
            {
                scale.Stop();
            }
        }

        [Fact]
        public void CheckScaleNetwork_IsFalseWhenNothingAnswers()
        {
            Assert.False(_actions.CheckScaleNetwork("127.0.0.1"));
        }

        [Fact]
        public void ConfigRecord_HasEveryFieldAtItsPlaceIn128Characters()
        {
            Actions.DibalConfig config = new Actions.DibalConfig { Group = 7, Date = "251231", LimitationOf = "150", DayMovement = 1, Ean13Ticket = "2000", Ean13Label = "", ScanLoadClass = "A", ZeroDrawer = 1 };
            string before = DateTime.Now.ToString("HHmm");

            string record = (string)Private("ConfigToRegister", config);

            Assert.Equal(128, record.Length);
            Assert.StartsWith("ZH07251231", record);
            Assert.Contains(record.Substring(10, 4), new[] { before, DateTime.Now.ToString("HHmm") });
            Assert.Equal("000150", record.Substring(14, 6));
            Assert.Equal('1', record[20]);
            Assert.Equal("2000        ", record.Substring(60, 12));
            Assert.Equal("A 1" + new string('0', 25), record.Substring(100));
        }

        [Theory]
        [InlineData("01HV0000000000N", true)]
        [InlineData("01HV0000000000S", false)]
        [InlineData("01LA0000000000N", false)]
        public void OnlyAnHVRecordWithNAsksTheReaderToStop(string record, bool stop)
        {
            Assert.Equal(stop, (bool)Private("ManageRegister", record));
        }

        [Fact]
        public void SendConfig_ReportsFalseWhenTheNativeLibraryIsMissing()
        {
            Actions.DibalConfig config = new Actions.DibalConfig { Date = "251231", LimitationOf = "0", Ean13Ticket = "", Ean13Label = "", ScanLoadClass = "" };

            Assert.False(_actions.SendConfig(Scales(), config, false));
        }

        [Fact]
        public void SendItems_PassesTheMissingLibraryOnToTheCaller()
        {
            Actions.DibalItem[] items = { new Actions.DibalItem(1, 1, 1000, "Item", 0, 1, "", 0, 1, 0, "") };

            Assert.Throws<DllNotFoundException>(() => _actions.SendItems(Scales(), items, false));
        }
    }
}
