/*
 * Sends card payment amounts to a terminal object on a local port and checks what the program
 * shows. Settings fills POSBanksClass.AllBankPOSIP, Pay picks this cash's single link and sends
 * the amount to its IP and port, and ProgramWindows collects the messages shown. Answers arrive
 * later, so PumpUntil keeps pumping messages until a receipt or a message appears. The tests
 * expect 150000 to be approved silently and 99000 to be declined with code 51. Dispose clears the
 * static link table so no test sees another's links.
 */
using System;
using System.Data;
using System.Linq;
using ValvoTo.Classes.PosBank;
using Xunit;

namespace ValvoTo.Tests.Printing
{
    public class CardPaymentTests : IDisposable
    {
        private const string WrongIpOrPort = "آی پی یا پورت نادرست است!";
        /// <summary>
        /// New for each test instance, so the links one test writes cannot match another's.
        /// </summary>
        private readonly Guid _cash = Guid.NewGuid(), _branch = Guid.NewGuid();

        /// <summary>The card terminal links as the POS settings keep them: this cash and account on a Behpardakht (device 1) terminal at 127.0.0.1:port, and another cash's terminal elsewhere.</summary>
        private void Settings(int port)
        {
            DataTable links = new DataTable();
            foreach (string column in new[] { "ID", "CashID", "BranchID", "IP", "DeviceID", "Port", "serialNo", "terminalId", "acceptorId" })
            {
                // Columns ending in "ID", other than DeviceID, hold Guids: ID, CashID and
                // BranchID. terminalId ends in "Id", and EndsWith is case-sensitive, so it stays a
                // string.
                links.Columns.Add(column, column.EndsWith("ID") && column != "DeviceID" ? typeof(Guid) : typeof(string));
            }
            links.Rows.Add(Guid.NewGuid(), _cash, _branch, "127.0.0.1", "1", port.ToString(), "", "", "");
            // A link for another cash on the same branch. Pay's Assert.Single checks that
            // GetBankPOSIP leaves it out.
            links.Rows.Add(Guid.NewGuid(), Guid.NewGuid(), _branch, "127.0.0.1", "1", "1", "", "", "");
            POSBanksClass.AllBankPOSIP = links;
        }

        /// <summary>What the payment form's "send amount to device" does for each Behpardakht link of the cash and account.</summary>
        private void Pay(long amount)
        {
            DataRow link = Assert.Single(POSBanksClass.GetBankPOSIP(_cash, _branch));
            // IP and port are read by the names of the Fields values, and the port text must parse
            // as an int.
            POSBanksClass.SendPriceToBehPardakht(amount, link[POSBanksClass.Fields.IP.ToString()].ToString(), int.Parse(link[POSBanksClass.Fields.Port.ToString()].ToString()));
        }

        private static bool PumpUntil(Func<bool> done)
        {
            // At most 150 rounds of 20 ms, about three seconds. done is checked once more after
            // the loop, so a result arriving in the last round still counts.
            for (int i = 0; i < 150 && !done(); i++)
            {
                ProgramWindows.Pump(20);
            }
            return done();
        }

        public void Dispose()
        {
            POSBanksClass.AllBankPOSIP = null;
        }

        [Fact]
        public void CardPayment_TerminalApprovesOneAmountAndDeclinesAnother()
        {
            using (var terminal = new PosTerminalStandIn("150000", "51"))
            using (var w = new ProgramWindows())
            {
                Settings(terminal.Port);

                Pay(150000);
                Assert.True(PumpUntil(() => terminal.Received.Count == 1));
                // Pumps a while longer so that a message arriving late for the approved payment
                // would fail Assert.Empty.
                ProgramWindows.Pump(300);
                Assert.Empty(w.Messages);

                Pay(99000);
                Assert.True(PumpUntil(() => w.Messages.Count > 0));
                Assert.Equal("به پرداخت: خطای 51", w.Messages.Single());
                // The terminal received both requests, in order.
                Assert.Equal(new[] { "SALE 150000", "SALE 99000" }, terminal.Received);
            }
        }

        [Fact]
        public void CardPayment_SamanKishTerminalApprovesOneAmountAndDeclinesAnother()
        {
            using (var terminal = new PosTerminalStandIn("150000", "51"))
            using (var w = new ProgramWindows())
            {
                // An approved payment is told as nothing; a declined one by its code.
                POSBanksClass.SendPriceToSamanKish(150000, "127.0.0.1:" + terminal.Port);
                ProgramWindows.Pump(300);
                Assert.Empty(w.Messages);

                POSBanksClass.SendPriceToSamanKish(99000, "127.0.0.1:" + terminal.Port);
                Assert.True(PumpUntil(() => w.Messages.Count > 0));
                Assert.Equal("سامان کیش: ارتباط برقرار نشد، کد خطا: 51", w.Messages.Single());
            }
        }

        [Fact]
        public void CardPayment_TerminalNotAnswering_IsToldAsWrongIpOrPort()
        {
            int port;
            using (var terminal = new PosTerminalStandIn("150000", "51"))
            {
                // The terminal is disposed before the payment, so its port no longer answers. The
                // test expects this to be reported as a wrong IP or port.
                port = terminal.Port;
            }
            using (var w = new ProgramWindows())
            {
                Settings(port);

                Pay(150000);
                Assert.True(PumpUntil(() => w.Messages.Count > 0));
                Assert.Equal("به پرداخت: " + WrongIpOrPort, w.Messages.Single());
            }
        }
    }
}
