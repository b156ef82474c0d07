using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ElraLio;
using Xunit;

namespace ValvoTo.Tests.Devices
{
    public class ElraLioTests : IDisposable
    {
        private const string NoReply = "پاسخی از ترازو دریافت نشد";
        private const string NotConnected = "ترازو متصل نمی باشد";
        private readonly ElraScaleStandIn _scale = new ElraScaleStandIn();
        private readonly PosScaleDevice _device;
        private readonly List<string> _log = new List<string>();

        public ElraLioTests()
        {
            _device = new PosScaleDevice(_scale.PortName, 9600);
            _device.DeviceConnected += (s, e) => Log("connected");
            _device.DeviceDisconnected += (s, e) => Log("disconnected");
            _device.SendCommandConfirm += (s, e) => Log("command");
            _device.SendResolationConfirm += (s, e) => Log("resolution");
            _device.ResultEvent += (s, e) => Log("result:" + e.Result);
            _device.WeightEvent += (s, e) => Log("weight:" + e.Weight);
        }

        private void Log(string entry)
        {
            lock (_log)
            {
                _log.Add(entry);
            }
        }

        private int Count(string entry)
        {
            lock (_log)
            {
                return _log.Count(x => x == entry);
            }
        }

        private bool WaitFor(string entry, int times = 1)
        {
            for (int i = 0; i < 300 && Count(entry) < times; i++)
            {
                Thread.Sleep(10);
            }
            return Count(entry) >= times;
        }

        private void Connect()
        {
            _device.ConnectToScale();
            Assert.True(WaitFor("connected"));
        }

        public void Dispose()
        {
            _scale.Dispose(); // first, so that a read still waiting on the line ends
            _device.Dispose();
        }

        [Fact]
        public void ConnectedScale_IsPolledAndItsGramsAreReportedAsKilograms()
        {
            _scale.Weight = "1250";
            Connect();

            Assert.True(WaitFor("weight:1.250"));
            Assert.Equal("C", _scale.Received[0]);
            Assert.True(_scale.Got("*"));
        }

        [Fact]
        public void HandshakeNotEchoedInTime_ClosesThePortAndReportsNoReply()
        {
            _scale.Delay = 200;
            _device.ConnectToScale();

            Assert.True(WaitFor("result:" + NoReply));
            Assert.Equal(0, Count("connected"));
            _device.SendKey(KeyType.Tare);
            Assert.True(WaitFor("result:" + NotConnected));
        }

        [Fact]
        public void PortThatCannotBeOpened_ReportsTheErrorAndStaysDisconnected()
        {
            Assert.ThrowsAny<ArgumentException>(() => new PosScaleDevice("", 9600));

            PosScaleDevice missing = new PosScaleDevice("/dev/no-such-scale", 9600);
            string result = null;
            missing.ResultEvent += (s, e) => result = e.Result;
            missing.ConnectToScale();

            for (int i = 0; i < 300 && result == null; i++)
            {
                Thread.Sleep(10);
            }
            Assert.False(string.IsNullOrEmpty(result));
            Assert.NotEqual(NoReply, result);
        }

        [Fact]
        public void UnparsableWeightReply_IsPassedOnAsItCame()
        {
            _scale.Weight = "ST,GS";
            Connect();

            Assert.True(WaitFor("weight:ST,GS"));
        }

        [Fact]
        public void WeightNotAnsweredInTime_ReportsNoReplyAndAnEmptyWeight()
        {
            Connect();
            Assert.True(WaitFor("weight:1.250"));
            _scale.Delay = 200;

            Assert.True(WaitFor("result:" + NoReply));
            Assert.True(WaitFor("weight:"));
        }

        [Fact]
        public void TareKey_IsConfirmedByItsEcho()
        {
            Connect();
            _device.SendKey(KeyType.Tare);

            Assert.True(WaitFor("command"));
            Assert.True(_scale.Got("@"));
        }

        [Theory]
        [InlineData(25, "T0025")]
        [InlineData(123456, "T1234")]
        public void ManualTare_IsSentAsFourDigits(int tare, string frame)
        {
            Connect();
            _device.SetManualTare(tare);

            Assert.True(WaitFor("command"));
            Assert.True(_scale.Got(frame));
        }

        [Fact]
        public void Resolution_IsConfirmedThroughItsOwnEvent()
        {
            Connect();
            _device.SetResolation(Resolation.FiveGrams);

            Assert.True(WaitFor("resolution"));
            Assert.True(_scale.Got(">"));
            Assert.Equal(0, Count("command"));
        }

        [Fact]
        public void SecondConnect_ReportsAlreadyConnected()
        {
            Connect();
            _device.ConnectToScale();

            Assert.True(WaitFor("result:ترازو متصل می باشد"));
            Assert.Equal(1, Count("connected"));
        }

        [Fact]
        public void Disconnect_ClosesThePortOnce()
        {
            Connect();
            _device.DisconnectFromScale();
            _device.DisconnectFromScale();

            Assert.Equal(1, Count("disconnected"));
            Assert.True(WaitFor("result:" + NotConnected));
        }
    }
}
