// Tests of CyveVel: ScaleConnector run against CyveVelScaleStandIn, a stand-in LSG scale on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyveVel;
using Xunit;

namespace ValvoTo.Tests.Devices
{
    /// <summary>
    /// Each test starts its own CyveVelScaleStandIn on a free loopback port and talks to it through
    /// a ScaleConnector.
    /// </summary>
    public class CyveVelTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test logs to its own empty temporary
        /// file, which the silent-scale test reads back.
        /// </summary>
        public CyveVelTests()
        {
            CreateErrorLog.LogFile = Path.GetTempFileName();
        }

        /// <summary>
        /// Opens a ScaleConnector to the local listener and requires a connect result of 0.
        /// autoDelete is passed on to the connector.
        /// </summary>
        private static ScaleConnector Connect(CyveVelScaleStandIn scale, bool autoDelete = false)
        {
            var sc = new ScaleConnector("127.0.0.1", scale.Port, autoDelete);
            Assert.Equal(0, sc.ConnectToScale().Result);
            return sc;
        }

        /// <summary>Waits for the notices' clearing threads, which retry until they get through, then disconnects.</summary>
        private static void Disconnect(CyveVelScaleStandIn scale, ScaleConnector sc)
        {
            Assert.True(scale.NoticesCleared());
            Assert.Equal(0, sc.DisconnectFromScale());
        }

        [Fact]
        public void SendPlu_ThenGetPlu_ReadsTheSameProductsBack()
        {
            using (var scale = new CyveVelScaleStandIn())
            {
                // Connects without the helper so that every field of the returned details can be
                // checked.
                var sc = new ScaleConnector("127.0.0.1", scale.Port, false);
                ScaleDetail detail = sc.ConnectToScale();
                // Name, store and ID 12 come from the INF line and the MAC from the INM line, and
                // the version "LSG v3.2" is read as "v3.2".
                Assert.Equal(new object[] { 0, 12, "ترازو ۱", "فروشگاه", "00:1A:2B:3C:4D:5E", "v3.2" },
                    new object[] { detail.Result, detail.ID, detail.Name, detail.StoreName, detail.Mac, detail.Version });

                var plus = new List<PluItems>
                {
                    new PluItems { PluNo = 101, ItemCode = "9101", IndexBarcode = "2101", PluName = "سیب", PluUnit = PluUnitType.Kilo, UnitPrice = 80000, Tare = 0.25, TaxRate = 0.09, Text1 = "میوه", SaleDatePrint = PrintorNotType.Print },
                    new PluItems { PluNo = 102, ItemCode = "9102", IndexBarcode = "2102", PluName = "نان", PluUnit = PluUnitType.Quantity, UnitPrice = 15000, PluCost = 12000 }
                };
                Assert.Equal(0, sc.SendPLU(plus));
                Assert.True(scale.WaitFor(() => scale.Plus.Count == 2));
                // Price and cost reach the listener as "80000,0" and "0,0". The tare 0.25 arrives
                // as "25,2": 25 with two decimals.
                Assert.StartsWith("PLU\t101\t9101\t2101\t0\t80000,0\t0,0\t25,2\t", scale.Plus[101]);
                // The taxed flag: set for the taxed item only, not for the untaxed one after it.
                Assert.Equal(new[] { "1", "0" }, scale.Plus.Values.Select(p => p.Split('\t')[57]));

                List<PluItems> back = sc.GetPLU();
                Assert.Equal(new[] { 101, 102 }, back.Select(p => p.PluNo));
                Assert.All(back, p => Assert.Equal(0, p.Result));
                Assert.Equal(new[] { "سیب", "نان" }, back.Select(p => p.PluName));
                Assert.Equal(new[] { PluUnitType.Kilo, PluUnitType.Quantity }, back.Select(p => p.PluUnit).ToArray());
                Assert.Equal(new[] { 80000, 15000 }, back.Select(p => p.UnitPrice));
                Assert.Equal(new[] { 0, 12000 }, back.Select(p => p.PluCost));
                Assert.Equal(new[] { 0.25, 0 }, back.Select(p => p.Tare));
                // The tax rate is sent as 0.09 but read back as 9.0, while the tare comes back as
                // the 0.25 that was sent.
                Assert.Equal(new[] { 9.0, 0 }, back.Select(p => p.TaxRate));
                Assert.Equal("میوه", back[0].Text1);
                Assert.Equal(PrintorNotType.Print, back[0].SaleDatePrint);
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void SendKeys_AsThePluFileFormDoes_ClearsTheScaleThenWritesItemsAndHotKeys()
        {
            using (var scale = new CyveVelScaleStandIn())
            {
                var sc = Connect(scale);
                // A product left from before. The ClearAll key with PluNo 0 makes the listener
                // empty its whole list, so a count of 0 shows this entry is gone too.
                scale.Plus[7] = "PLU\t7\told";
                // The settings reach the listener as spec 40, the device number 3, and text 1, the
                // device name, both checked below.
                Assert.Equal(0, sc.SendSetting(new Setting { DeviceNumber = 3, StoreName = "فروشگاه", DeviceName = "ترازو ۳" }));
                Assert.Equal(0, sc.SendKeys(new List<KeyItem> { new KeyItem { SendType = SendType.ClearAll, PluNo = 0 } }));
                Assert.True(scale.WaitFor(() => scale.Plus.Count == 0));

                var keys = new List<KeyItem>
                {
                    new KeyItem { SendType = SendType.Write, PluNo = 5, ItemCode = "5", PluName = "پنیر", UnitPrice = 90000, TaxRate = 0.09, HotKey = 45 },
                    new KeyItem { SendType = SendType.Write, PluNo = 6, ItemCode = "6", PluName = "ماست", UnitPrice = 30000, HotKey = 3 }
                };
                Assert.Equal(0, sc.SendKeys(keys, HotKeyType.WithoutPole));
                // The END SCP line closes the hot key block, so every PLU and SCP line has arrived
                // once it is seen.
                Assert.True(scale.WaitFor(() => scale.Lines.Contains("END\tSCP\t")));
                Assert.Equal(new[] { 5, 6 }, scale.Plus.Keys);
                // Field 57 here is "3" for the taxed item and "0" for the untaxed one.
                Assert.Equal(new[] { "3", "0" }, scale.Plus.Values.Select(p => p.Split('\t')[57]));
                // 40 keys a page without a pole display: key 45 is page 1, key 5.
                Assert.Contains("SCP\t1\t5\t5\t", scale.Lines);
                // Key 3 is below 40, so it stays on page 0.
                Assert.Contains("SCP\t0\t3\t6\t", scale.Lines);
                Assert.Equal("3", scale.Specs[40]);
                Assert.Equal("ترازو ۳", scale.Texts[1]);
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void GetScaleInvoice_ReadsTheSaleRecordsAndDeletesThemWhenAsked()
        {
            using (var scale = new CyveVelScaleStandIn())
            {
                // Trace: 1250 g at 80000 a kilo gives a total of 1250 × 80000 / 1000 = 100000, and
                // the weight "1250,3" reads as 1.25.
                scale.AddInvoice(5, 101, 1250, 80000);
                scale.AddInvoice(6, 102, 500, 20000);
                var sc = Connect(scale, autoDelete: true);

                List<InvoiceHeader> invoices = sc.GetScaleInvoice();
                Assert.Equal(new[] { 5, 6 }, invoices.Select(i => i.FID));
                InvoiceHeader first = invoices[0];
                // The REE header's 24, 5, 1, 10, 20, 30 give the date and time, and its last two
                // fields give SID 1 and salesman 2. The device number 12 comes from the info
                // reply, and the IP is the host that was connected to.
                Assert.Equal(new object[] { 12, "127.0.0.1", "2024-5-1 10:20:30", 1, 2 }, new object[] { first.DeviceNo, first.DeviceIP, first.DateTime, first.SID, first.Salesman });
                InvoiceDetails line = first.Details.Single();
                Assert.Equal(new object[] { 101, "سیب", 1.25m, 80000m, 100000m }, new object[] { line.PLU, line.PLUName, line.Amount, line.UnitPrice, line.TotalPrice });
                // With autoDelete on, each invoice that is read is cleared with CLR REP, so the
                // listener's store empties.
                Assert.True(scale.WaitFor(() => scale.Invoices.Count == 0));
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void InvoicePolling_RaisesInvoiceReceivedWithTheNewInvoices()
        {
            using (var scale = new CyveVelScaleStandIn())
            {
                // A weight of 2000 g reads back as an amount of 2.
                scale.AddInvoice(1, 101, 2000, 50000);
                var sc = Connect(scale);
                InvoiceReceivedEventArgs received = null;
                sc.InvoiceReceived += (s, e) => received = e;
                // Polling runs on its own. The handler only records the event args, and polling is
                // stopped as soon as they arrive.
                sc.StartGetInvoice();
                Assert.True(scale.WaitFor(() => received != null));
                sc.StopGetInvoice();

                // The poll asks for invoices from number 1 onward.
                Assert.Contains("UPL\tREP\t1\t", scale.Lines);
                Assert.Equal(2m, received.NewInvoice.Single().Details.Single().Amount);
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void RepliesThatArriveInMoreThanOneRead_AreReadWhole()
        {
            // SplitReplies writes each reply in two halves 200 ms apart, so a reader that stopped
            // after its first read would miss the end of the invoice and product lists.
            using (var scale = new CyveVelScaleStandIn { SplitReplies = true })
            {
                scale.AddInvoice(5, 101, 1250, 80000);
                scale.AddInvoice(6, 102, 500, 20000);
                var sc = Connect(scale);
                Assert.Equal(0, sc.SendPLU(new List<PluItems> { new PluItems { PluNo = 101, ItemCode = "1", PluName = "سیب" }, new PluItems { PluNo = 102, ItemCode = "2", PluName = "نان" } }));
                Assert.True(scale.WaitFor(() => scale.Plus.Count == 2));

                Assert.Equal(new[] { 5, 6 }, sc.GetScaleInvoice().Select(i => i.FID));
                Assert.Equal(new[] { "سیب", "نان" }, sc.GetPLU().Select(p => p.PluName));
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void ScaleThatDoesNotAnswer_IsNotConnected()
        {
            using (var scale = new CyveVelScaleStandIn { Behaviour = CyveVelScaleStandIn.Mode.Silent })
            {
                var sc = new ScaleConnector("127.0.0.1", scale.Port, false);
                // The silent listener accepts the connection but never replies, so connect fails
                // with 5 and the error log names TCPConnectionGetData. The connector then stays
                // unconnected, and SendPLU gives 1.
                Assert.Equal(5, sc.ConnectToScale().Result);
                Assert.Contains("TCPConnectionGetData", File.ReadAllText(CreateErrorLog.LogFile));
                Assert.Equal(1, sc.SendPLU(new List<PluItems>()));
            }
        }

        [Fact]
        public void MalformedReplies_AreReportedAsResultCodes()
        {
            // A garbled reply to the info request makes connect return 2.
            using (var garbled = new CyveVelScaleStandIn { Behaviour = CyveVelScaleStandIn.Mode.Garbled })
                Assert.Equal(2, new ScaleConnector("127.0.0.1", garbled.Port, false).ConnectToScale().Result);

            using (var scale = new CyveVelScaleStandIn())
            {
                var sc = Connect(scale);
                // The notice traffic is let finish before the replies are garbled, so only the
                // product read meets the garbled reply, and it gives one item with Result 3.
                Assert.True(scale.NoticesCleared());
                scale.Behaviour = CyveVelScaleStandIn.Mode.Garbled;
                Assert.Equal(3, sc.GetPLU().Single().Result);
                scale.Behaviour = CyveVelScaleStandIn.Mode.Normal;
                Disconnect(scale, sc);
            }
        }

        [Fact]
        public void OldModel_CannotSendItsProducts_AndNothingRunsBeforeConnecting()
        {
            using (var scale = new CyveVelScaleStandIn { Version = "LSG v2.1" })
            {
                var sc = new ScaleConnector("127.0.0.1", scale.Port, false);
                // Before connecting, reads and sends return 1. A second connect returns 7, and
                // once connected, the product read on this v2.1 scale returns 11.
                Assert.Equal(1, sc.GetPLU().Single().Result);
                Assert.Equal(1, sc.SendKeys(new List<KeyItem>()));
                Assert.Equal(0, sc.ConnectToScale().Result);
                Assert.Equal(7, sc.ConnectToScale().Result);
                Assert.Equal(11, sc.GetPLU().Single().Result);
                Disconnect(scale, sc);
            }
        }

        [Theory]
        [InlineData("SendPLU")]
        [InlineData("SendHotKey")]
        [InlineData("LockScale")]
        [InlineData("SendMessage")]
        [InlineData("SetPaperType")]
        public void Send_ToAScaleThatHasGoneAway_ReportsTheFailedSend(string send)
        {
            // No using here: the listener is stopped partway through so that the later send fails.
            var scale = new CyveVelScaleStandIn();
            var sc = Connect(scale);
            Assert.True(scale.NoticesCleared());
            scale.Dispose();
            var sends = new Dictionary<string, Func<int>>
            {
                { "SendPLU", () => sc.SendPLU(new List<PluItems> { new PluItems { PluNo = 101, ItemCode = "1", PluName = "سیب" } }) },
                { "SendHotKey", () => sc.SendHotKey(new List<HotKeyItem> { new HotKeyItem { PageNo = 0, KeyNo = 1, PluNo = 101 } }) },
                { "LockScale", () => sc.LockScale(true) },
                { "SendMessage", () => sc.SendMessage("پیام", 1) },
                { "SetPaperType", () => sc.SetPaperType(PaperType.Label) }
            };

            // Each send to the stopped listener must report 4 or 5, whichever way its failure
            // shows.
            Assert.Contains(sends[send](), new[] { 4, 5 });
        }

        [Fact]
        public void MessageThatEndsWhileProductsAreRead_IsClearedAfterTheReadAndDoesNotOpenTheGate()
        {
            using (var scale = new CyveVelScaleStandIn())
            {
                var sc = Connect(scale);
                Assert.True(scale.NoticesCleared());
                // The message sets spec 281 to 8 on the listener.
                Assert.Equal(0, sc.SendMessage("پیام", 1));
                Assert.Equal("8", scale.Specs[281]);

                // With a 3 s reply delay, the product read is still waiting when CheckStatus is
                // called 2 s in, and CheckStatus reports 4. The clearing of spec 281 back to 0 is
                // checked only after the read has ended.
                scale.ReplyDelay = 3000;
                Task<List<PluItems>> read = Task.Run(() => sc.GetPLU());
                Thread.Sleep(2000);
                Assert.Equal(4, sc.CheckStatus());
                read.Wait();
                scale.ReplyDelay = 0;

                Assert.True(scale.WaitFor(() => scale.Specs[281] == "0"));
                Disconnect(scale, sc);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ScaleThatGoesAwayOrStopsAnswering_IsDisconnectedByTheWatchdog(bool stopsAnswering)
        {
            // No using here: the listener is either stopped or set silent, and the connector's
            // watchdog must raise DeviceDisconected within 25 s. After that, SendPLU gives 1, as
            // for an unconnected scale.
            var scale = new CyveVelScaleStandIn();
            var sc = Connect(scale);
            bool gone = false;
            sc.DeviceDisconected += (s, e) => gone = true;
            Assert.True(scale.NoticesCleared());
            if (stopsAnswering)
                scale.Behaviour = CyveVelScaleStandIn.Mode.Silent;
            else
                scale.Dispose();

            Assert.True(scale.WaitFor(() => gone, 25000));
            Assert.Equal(1, sc.SendPLU(new List<PluItems>()));
            // Stops the listener in the silent case as well.
            scale.Dispose();
        }
    }
}
