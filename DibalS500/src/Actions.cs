/*
 * Wraps the native Dibalscop.dll library so a PC program can push data to Dibal scales and listen
 * for the registers they send back. Each sending method turns its input into fixed-width text
 * registers, wraps them in a DibalRegister array and hands them to RegistersSend, or hands items
 * to ItemsSend. A call counts as a success only when the native side answers with the ANSI string
 * "OK". For receiving, Start launches one thread per scale running ReceiveRegisters, which loops
 * on ReadRegister, decodes each register and raises FactRecevied. Those threads share the cancel,
 * finish and exportContinuous fields, and Stop sets cancel and then blocks until every receive
 * thread has ended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Text;
using System.Globalization;

namespace Dibal.S500
{
    /// <summary>
    /// Each instance keeps its own receive threads and flags, so Start and Stop have to be called
    /// on the same instance. The sending methods use no instance state.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Returns a pointer to an ANSI result string that SendItems reads with
        /// Marshal.PtrToStringAnsi. showWindow and closeTime are the 1/3 or 0/0 pairs that the send
        /// methods derive from their showResult flag.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "ItemsSend")]
        public static extern IntPtr ItemsSend(DibalScale[] myScales, int numberScales, DibalItem[] myItems, int numberItems, int showWindow, int closeTime);

        /// <summary>
        /// Same call shape as ItemsSend, but it takes the wider DibalItem2 record in place of
        /// DibalItem.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "ItemsSend2")]
        public static extern IntPtr ItemsSend2(DibalScale[] myScales, int numberScales, DibalItem2[] myItems, int numberItems, int showWindow, int closeTime);

        [DllImport("Dibalscop.dll", EntryPoint = "DataSend")]
        public static extern IntPtr DataSend();

        [DllImport("Dibalscop.dll", EntryPoint = "DataSend2")]
        public static extern IntPtr DataSend2();

        /// <summary>
        /// Every register-based send in this class goes through here, with DibalRegister entries
        /// whose Register text was built by the calling method.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "RegistersSend")]
        public static extern IntPtr RegistersSend(DibalScale[] myScales, int numberScales, DibalRegister[] myRegisters, int numberRegisters, int showWindow, int closeTime);

        /// <summary>
        /// Fills the caller's byte buffer with one register. ReceiveRegisters treats a return of 1
        /// as a register read and 0 as nothing received. serverHandle is passed by reference so the
        /// value the native side keeps there carries from call to call.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "ReadRegister")]
        public static extern int ReadRegister(ref int serverHandle, byte[] register, String scaleIpAddress, int scalePortTx, String pcIpAddress, int pcPorRx, int timeOut, String pathLogs);

        /// <summary>
        /// Takes the same serverHandle variable that ReadRegister used, so the native side can end
        /// that particular listening session.
        /// </summary>
        [DllImport("Dibalscop.dll", EntryPoint = "CancelReadRegister")]
        public static extern int CancelReadRegister(ref int serverHandle, String pathLogs);

        /// <summary>
        /// Passed to the native send and read calls as an array. C# structs use sequential layout
        /// by default, so reordering or adding fields changes what the native side sees.
        /// </summary>
        public struct DibalScale
        {
            public int MasterAddress;
            public string IpAddress;
            /// <summary>
            /// ReceiveRegisters passes this as the scale-side port to ReadRegister.
            /// </summary>
            public int TxPort;
            /// <summary>
            /// ReceiveRegisters passes this as the PC-side receive port, together with
            /// PcIpAddrress.
            /// </summary>
            public int RxPort;
            public string Model;
            public string Display;
            public string Section;
            public int Group;
            public string LogsPath;
            /// <summary>
            /// Used as the PC's own address in ReadRegister; the spelling is the one every caller
            /// must use.
            /// </summary>
            public string PcIpAddrress;

            public DibalScale(int masterAddress, string ipAddress, int txPort, int rxPort, string model, string display, string section, int group, string logsPath, string pcIpAddress)
            {
                this.MasterAddress = masterAddress;
                this.IpAddress = ipAddress;
                this.TxPort = txPort;
                this.RxPort = rxPort;
                this.Model = model;
                this.Display = display;
                this.Section = section;
                this.Group = group;
                this.LogsPath = logsPath;
                this.PcIpAddrress = pcIpAddress;
            }
        }

        /// <summary>
        /// Item record marshaled as an array into ItemsSend, so its field order is part of the
        /// native layout.
        /// </summary>
        public struct DibalItem
        {
            public int Code;
            public int DirectKey;
            public double Price;
            public string ItemName;
            public int Type;
            public int Section;
            public string ExpiryDate;
            public int AlterPrice;
            public int Number;
            public int PriceFactor;
            public string TextG;

            public DibalItem(int code, int directKey, double price, string name, int type, int section, string expiryDate, int alterPrice, int number, int priceFactor, string textG)
            {
                this.Code = code;
                this.DirectKey = directKey;
                this.Price = price;
                this.ItemName = name;
                this.Type = type;
                this.Section = section;
                this.ExpiryDate = expiryDate;
                this.AlterPrice = alterPrice;
                this.Number = number;
                this.PriceFactor = priceFactor;
                this.TextG = textG;
            }
        }

        /// <summary>
        /// Wider item record for ItemsSend2. It adds a per-item Action character plus label, EAN,
        /// VAT, offer-price and tare fields, and its field order is part of the marshaled layout.
        /// </summary>
        public struct DibalItem2
        {
            public char Action;
            public int ItemCode;
            public int DirectKey;
            public double Price;
            public string ItemName;
            public string ItemName2;
            public int Type;
            public int Section;
            public int LabelFormat;
            public int Ean13Format;
            public int VatType;
            public double OfferPrice;
            public string ExpiryDate;
            public string ExtraDate;
            public double Tare;
            public string EanScanner;
            public int ProductClass;
            public int ProductDirectNumber;
            public int AlterPrice;
            public string TextG;

            public DibalItem2(char action, int itemCode, int directKey, double price, string name, string name2, int type, int section, int labelFormat, int ean13Format, int vatType, double offerPrice, string expiryDate, string extraDate, double tare, string eanScanner, int productClass, int productDirectNumber, int alterPrice, string textG)
            {
                this.Action = action;
                this.ItemCode = itemCode;
                this.DirectKey = directKey;
                this.Price = price;
                this.ItemName = name;
                this.ItemName2 = name2;
                this.Type = type;
                this.Section = section;
                this.LabelFormat = labelFormat;
                this.Ean13Format = ean13Format;
                this.VatType = vatType;
                this.OfferPrice = offerPrice;
                this.ExpiryDate = expiryDate;
                this.ExtraDate = extraDate;
                this.Tare = tare;
                this.EanScanner = eanScanner;
                this.ProductClass = productClass;
                this.ProductDirectNumber = productDirectNumber;
                this.AlterPrice = alterPrice;
                this.TextG = textG;
            }
        }

        /// <summary>
        /// One text register for RegistersSend. The private _sendCompleted field is still
        /// marshaled, so it keeps its place in the layout even though nothing in this class reads
        /// it.
        /// </summary>
        public struct DibalRegister
        {
            public string Register;
            /// <summary>
            /// Every construction in this class sets this to 0.
            /// </summary>
            private int _sendCompleted;

            public DibalRegister(string register, int sendCompleted)
            {
                this.Register = register;
                this._sendCompleted = sendCompleted;
            }
        }

        public struct DibalImageStruct
        {
            public string Path;
            public int Type;
            public int Id;
            public int AssignPlu;

            public DibalImageStruct(string path, int type, int id, int assignPlu)
            {
                this.Path = path;
                this.Type = type;
                this.Id = id;
                this.AssignPlu = assignPlu;
            }
        }

        /// <summary>
        /// Input to SendVendor, which packs Code, Name and Memory into fixed-width slots of a
        /// vendor register.
        /// </summary>
        public struct DibalVendor
        {
            public string Code;
            public string Name;
            public int Memory;

            public DibalVendor(string code, string name, int memory)
            {
                this.Code = code;
                this.Name = name;
                this.Memory = memory;
            }
        }

        /// <summary>
        /// Carried in FactArgs. ReceiveRegisters fills it with a default value: null strings and a
        /// Memory of 0.
        /// </summary>
        public struct DibalFactor
        {
            public string Code;
            public string Name;
            public int Memory;

            public DibalFactor(string code, string name, int memory)
            {
                this.Code = code;
                this.Name = name;
                this.Memory = memory;
            }
        }

        /// <summary>
        /// Flat list of scale settings that ConfigToRegister concatenates in a fixed order into a
        /// single "ZH" register. Most flags are ints whose decimal text is appended as is.
        /// </summary>
        public struct DibalConfig
        {
            public int Group;
            public string Date;
            public string Hour;
            public string LimitationOf;
            public int DayMovement;
            public int EndOfDay;
            public int MessageLabel;
            public int PcTicketRegister;
            public int PcComReport;
            public int WeightRefund;
            public int FixPrice;
            public int FreePrice;
            public int DirectPrice;
            public int Multiplication;
            public int Subtraction;
            public int Addition;
            public int Subtotal;
            public int Exchange;
            public int CustomerNumber;
            public int CodeInTicket;
            public int TareInTicket;
            public int DiscountInTicket;
            public int DiscountInLine;
            public int VatInTicket;
            public int TicketConfiguration;
            public int CancelledLines;
            public int TicketRounding;
            public int OneArticle;
            public int AdhesivePaper;
            public int AutomaticWeighing;
            public int LabelForWeighing;
            public int TextsCentering;
            public int AccumulateIn;
            public int PrintGText;
            public int RegisterVoucher;
            public int RegisterVoucher2;
            public int TicketCopy;
            public int Reopening;
            public int TwoPaymentModes;
            public int BarcodeSection;
            public int BarcodeTicket;
            public int BarcodeLabel;
            public int InterpretationLine;
            public int FormatEan13Ticket;
            public string Ean13Ticket;
            public int Ean13FormatLabel;
            public string Ean13Label;
            public int Ean128Format;
            public int ScannerSale;
            public int Ean128Reading;
            public int Analysis;
            public int Units1000;
            public int CodeNumbers;
            public int BestBefore;
            public int Publicity;
            public int CashDrawer;
            public int PricePorcentaje;
            public int AutomaticMode;
            public int CodeTimeout;
            public int MemorizationAmount;
            public int MemorizationWeight;
            public int HeadersLineList;
            public string ScanLoadClass;
            public int ZeroDrawer;

            public DibalConfig(int group, string date, string hour, string limitationOf, int dayMovement, int endOfDay, int messageLabel, int pcTicketRegister, int pcComReport, int weightRefund, int fixPrice, int freePrice, int directPrice, int multiplication, int subtraction, int addition, int subtotal, int exchange, int customerNumber, int codeInTicket, int tareInTicket, int discountInTicket, int discountInLine, int vatInTicket, int ticketConfiguration, int cancelledLines, int ticketRounding, int oneArticle, int adhesivePaper, int automaticWeighing, int labelForWeighing, int textsCentering, int accumulateIn, int printGText, int registerVoucher, int registerVoucher2, int ticketCopy, int reopening, int twoPaymentModes, int barcodeSection, int barcodeTicket, int barcodeLabel, int interpretationLine, int formatEan13Ticket, string ean13Ticket, int ean13FormatLabel, string ean13Label, int ean128Format, int scannerSale, int ean128Reading, int analysis, int units1000, int codeNumbers, int bestBefore, int publicity, int cashDrawer, int pricePorcentaje, int automaticMode, int codeTimeout, int memorizationAmount, int memorizationWeight, int headersLineList, string scanLoadClass, int zeroDrawer)
            {
                this.Group = group;
                this.Date = date;
                this.Hour = hour;
                this.LimitationOf = limitationOf;
                this.DayMovement = dayMovement;
                this.EndOfDay = endOfDay;
                this.MessageLabel = messageLabel;
                this.PcTicketRegister = pcTicketRegister;
                this.PcComReport = pcComReport;
                this.WeightRefund = weightRefund;
                this.FixPrice = fixPrice;
                this.FreePrice = freePrice;
                this.DirectPrice = directPrice;
                this.Multiplication = multiplication;
                this.Subtraction = subtraction;
                this.Addition = addition;
                this.Subtotal = subtotal;
                this.Exchange = exchange;
                this.CustomerNumber = customerNumber;
                this.CodeInTicket = codeInTicket;
                this.TareInTicket = tareInTicket;
                this.DiscountInTicket = discountInTicket;
                this.DiscountInLine = discountInLine;
                this.VatInTicket = vatInTicket;
                this.TicketConfiguration = ticketConfiguration;
                this.CancelledLines = cancelledLines;
                this.TicketRounding = ticketRounding;
                this.OneArticle = oneArticle;
                this.AdhesivePaper = adhesivePaper;
                this.AutomaticWeighing = automaticWeighing;
                this.LabelForWeighing = labelForWeighing;
                this.TextsCentering = textsCentering;
                this.AccumulateIn = accumulateIn;
                this.PrintGText = printGText;
                this.RegisterVoucher = registerVoucher;
                this.RegisterVoucher2 = registerVoucher2;
                this.TicketCopy = ticketCopy;
                this.Reopening = reopening;
                this.TwoPaymentModes = twoPaymentModes;
                this.BarcodeSection = barcodeSection;
                this.BarcodeTicket = barcodeTicket;
                this.BarcodeLabel = barcodeLabel;
                this.InterpretationLine = interpretationLine;
                this.FormatEan13Ticket = formatEan13Ticket;
                this.Ean13Ticket = ean13Ticket;
                this.Ean13FormatLabel = ean13FormatLabel;
                this.Ean13Label = ean13Label;
                this.Ean128Format = ean128Format;
                this.ScannerSale = scannerSale;
                this.Ean128Reading = ean128Reading;
                this.Analysis = analysis;
                this.Units1000 = units1000;
                this.CodeNumbers = codeNumbers;
                this.BestBefore = bestBefore;
                this.Publicity = publicity;
                this.CashDrawer = cashDrawer;
                this.PricePorcentaje = pricePorcentaje;
                this.AutomaticMode = automaticMode;
                this.CodeTimeout = codeTimeout;
                this.MemorizationAmount = memorizationAmount;
                this.MemorizationWeight = memorizationWeight;
                this.HeadersLineList = headersLineList;
                this.ScanLoadClass = scanLoadClass;
                this.ZeroDrawer = zeroDrawer;
            }
        }

        /// <summary>
        /// Builds the "ZH" configuration register. Every piece is appended as text, so its position
        /// depends on the width of everything before it.
        /// </summary>
        private string ConfigToRegister(DibalConfig scaleConf)
        {
            // The whole chain is string concatenation because it starts with a string, including
            // the "Subtotal + Exchange" line: Subtotal 1 and Exchange 0 append "10", not 1. Group
            // is zero-padded to two digits (5 becomes "05") and LimitationOf to six characters.
            // The time comes from the PC clock at call time in HHmm form, not from the Hour field.
            // The int flags take one character each only while they stay between 0 and 9. The EAN
            // texts are padded to 12 characters and ScanLoadClass to 2; PadRight never truncates,
            // so longer values shift every later field. A null string field throws here, and
            // SendConfig turns that into false.
            return "ZH" + scaleConf.Group.ToString().PadLeft(2, '0') 
                        + scaleConf.Date
                        + DateTime.Now.ToString("HHmm")
                        + scaleConf.LimitationOf.ToString(CultureInfo.InvariantCulture).PadLeft(6, '0')
                        + scaleConf.DayMovement
                        + scaleConf.EndOfDay
                        + scaleConf.MessageLabel
                        + scaleConf.PcTicketRegister
                        + scaleConf.PcComReport
                        + scaleConf.WeightRefund
                        + scaleConf.FixPrice
                        + scaleConf.FreePrice
                        + scaleConf.DirectPrice
                        + scaleConf.Multiplication
                        + scaleConf.Subtraction
                        + scaleConf.Addition
                        + scaleConf.Subtotal + scaleConf.Exchange
                        + scaleConf.CustomerNumber
                        + scaleConf.CodeInTicket
                        + scaleConf.TareInTicket
                        + scaleConf.DiscountInTicket
                        + scaleConf.DiscountInLine
                        + scaleConf.VatInTicket
                        + scaleConf.TicketConfiguration
                        + scaleConf.CancelledLines
                        + scaleConf.TicketRounding
                        + scaleConf.OneArticle
                        + scaleConf.AdhesivePaper
                        + scaleConf.AutomaticWeighing
                        + scaleConf.LabelForWeighing
                        + scaleConf.TextsCentering
                        + scaleConf.AccumulateIn
                        + scaleConf.PrintGText
                        + scaleConf.RegisterVoucher
                        + scaleConf.RegisterVoucher2
                        + scaleConf.TicketCopy
                        + scaleConf.Reopening
                        + scaleConf.TwoPaymentModes
                        + scaleConf.BarcodeSection
                        + scaleConf.BarcodeTicket
                        + scaleConf.BarcodeLabel
                        + scaleConf.InterpretationLine
                        + scaleConf.FormatEan13Ticket
                        + scaleConf.Ean13Ticket.PadRight(12, ' ')
                        + scaleConf.Ean13FormatLabel
                        + scaleConf.Ean13Label.PadRight(12, ' ')
                        + scaleConf.Ean128Format
                        + scaleConf.ScannerSale
                        + scaleConf.Ean128Reading
                        + scaleConf.Analysis
                        + scaleConf.Units1000
                        + scaleConf.CodeNumbers
                        + scaleConf.BestBefore
                        + scaleConf.Publicity
                        + scaleConf.CashDrawer
                        + scaleConf.PricePorcentaje
                        + scaleConf.AutomaticMode
                        + scaleConf.CodeTimeout
                        + scaleConf.MemorizationAmount
                        + scaleConf.MemorizationWeight
                        + scaleConf.HeadersLineList
                        + scaleConf.ScanLoadClass.PadRight(2, ' ')
                        + scaleConf.ZeroDrawer
                        + "0000000000000000000000000";
        }

        /// <summary>
        /// Sends items straight through the native ItemsSend call, with no register text built in
        /// C#. A null scale or item array throws when its Length is read.
        /// </summary>
        public bool SendItems(DibalScale[] myScales, DibalItem[] myItems, bool showResult)
        {
            try
            {
                int _showResult = 0;
                int _closeTime = 0;
                // showResult chooses between the native result window closing after 3 (showWindow
                // 1) or no window at all (0 and 0).
                if (showResult)
                {
                    _showResult = 1;
                    _closeTime = 3;
                }
                // Any answer other than exactly "OK" yields false. Native or marshaling exceptions
                // propagate to the caller.
                return Marshal.PtrToStringAnsi(ItemsSend(myScales, myScales.Length, myItems, myItems.Length, Convert.ToInt32(_showResult), Convert.ToInt32(_closeTime))) == "OK";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one configuration register to all given scales. Unlike the other send methods, it
        /// catches every exception and reports it as false.
        /// </summary>
        public bool SendConfig(DibalScale[] myScales, DibalConfig config, bool showResult)
        {
            try
            {
                int _showResult = 0;
                int _closeTime = 0;
                if (showResult)
                {
                    _showResult = 1;
                    _closeTime = 3;
                }
                // Exceptions thrown while building the register, such as a null string field, are
                // caught below.
                string _register = ConfigToRegister(config);
                DibalRegister registro = new DibalRegister(_register, 0);
                ArrayList ListRegistro = new ArrayList();
                ListRegistro.Add(registro);
                // The ArrayList is only a route to a typed DibalRegister[] holding the single
                // configuration register.
                DibalRegister[] ArrayRegistros = (DibalRegister[])(ListRegistro.ToArray(typeof(DibalRegister)));
                return Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, ArrayRegistros, ArrayRegistros.Length, Convert.ToInt32(_showResult), Convert.ToInt32(_closeTime))) == "OK";
            }
            catch
            {
                // A failed call and an exception look the same to the caller here.
                return false;
            }
        }

        /// <summary>
        /// Packs the vendors three per "X550" register, pads each register to 128 characters with
        /// '0', and sends them between a "P050INI" header register and a "P050FIN" trailer
        /// register. For example, 7 vendors give registers of 3, 3 and 1 vendors, so 5 registers
        /// are sent. An empty vendor array sends only the header and the trailer.
        /// </summary>
        public bool SendVendor(DibalScale[] myScales, DibalVendor[] vendors, bool showResult)
        {
            try
            {
                int i = 0;
                // Every vendor register starts with this four-character prefix, and each vendor
                // adds a 33-character slot. Three vendors come to 4 + 99 = 103 characters before
                // padding to 128.
                string reg = "X550";
                List<string> registers = new List<string>();

                foreach (DibalVendor vendor in vendors)
                {
                    i++;

                    // The slot is 5 code digits, then a 26-character name, then 2 memory digits.
                    // PadLeft and PadRight only pad, so a longer code or name widens the slot and
                    // can push the register past 128.
                    string reg_code = vendor.Code.PadLeft(5, '0');
                    string reg_name = vendor.Name.PadRight(26, ' ');
                    string reg_memory = vendor.Memory.ToString().PadLeft(2, '0');
                    string reg_end = "";
                    string reg_line = reg_code + reg_name + reg_memory + reg_end;
                    reg += reg_line;

                    // After the third vendor, the full register is stored and the prefix restarts
                    // for the next group.
                    if (i == 3)
                    {
                        registers.Add(reg.PadRight(128, '0'));
                        i = 0;
                        reg = "X550";
                    }
                }

                // Flushes a last group of one or two vendors. If the vendor count is a multiple of
                // 3, reg is back to the bare prefix and nothing is added.
                if (reg != "X550")
                {
                    registers.Add(reg.PadRight(128, '0'));

                }

                // Para la báscula 2 el tama?o de cada registro es 130 incluyendo P050INI y P050FIN.
                ArrayList ListRegistros = new ArrayList();
                DibalRegister[] ArrayRegistros = new DibalRegister[registers.Count + 2];
                // The header has to come before the vendor registers and the trailer after them,
                // so the order in which they are added to the list matters.
                ListRegistros.Add(new DibalRegister("P050INI5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000", 0));

                foreach (string myRegister in registers)
                {
                    ListRegistros.Add(new DibalRegister(myRegister, 0));
                }

                ListRegistros.Add(new DibalRegister("P050FIN5000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000", 0));
                ArrayRegistros = (DibalRegister[])(ListRegistros.ToArray(typeof(DibalRegister)));

                int _showResult = 0;
                int _closeTime = 0;
                if (showResult)
                {
                    _showResult = 1;
                    _closeTime = 3;
                }
                // All registers, header and trailer included, go out in one native call.
                return Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, ArrayRegistros, ArrayRegistros.Length, Convert.ToInt32(_showResult), Convert.ToInt32(_closeTime))) == "OK";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a single "KH" register to delete all items. When a password is given, each of its
        /// characters is embedded as its own "13T00" group.
        /// </summary>
        public bool DeleteAllItem(DibalScale[] myScales, string scalePassword, bool showResult)
        {
            try
            {
                ArrayList ListRegistros = new ArrayList();

                string registerPassword = string.Empty;
                // A non-empty password must have at least four characters, or indexing throws
                // IndexOutOfRangeException. Characters after the fourth are ignored. Null or empty
                // leaves the password part out.
                if (!String.IsNullOrEmpty(scalePassword))
                {
                    registerPassword = "13T00" + scalePassword[0] + "13T00" + scalePassword[1] + "13T00" + scalePassword[2] + "13T00" + scalePassword[3];
                }

                // The password groups, or nothing, are inserted at {0}. The rest of the register
                // is a fixed text sequence.
                string myRegister = string.Format("KH501312P00013T009{0}13T00313T00101T00001T00001T00001T00012P000", registerPassword);
                DibalRegister regDeleteItems = new DibalRegister(myRegister, 0);

                ListRegistros.Add(regDeleteItems);
                DibalRegister[] ArrayRegistros = (DibalRegister[])(ListRegistros.ToArray(typeof(DibalRegister)));

                int _showResult = 0;
                int _closeTime = 0;
                if (showResult)
                {
                    _showResult = 1;
                    _closeTime = 3;
                }

                return Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, ArrayRegistros, ArrayRegistros.Length, Convert.ToInt32(_showResult), Convert.ToInt32(_closeTime))) == "OK";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one "KH" register that carries the old password once and the new password twice.
        /// Each password is encoded like the one in DeleteAllItem.
        /// </summary>
        public bool ChangePassword(DibalScale[] myScales, string oldPassword, string newPassword, bool showResult)
        {
            try
            {
                string registerOldPassword = string.Empty;
                string registerNewPassword = string.Empty;

                if (!String.IsNullOrEmpty(oldPassword))
                {
                    // Same rule as in DeleteAllItem: at least four characters when non-empty, and
                    // only the first four are used.
                    registerOldPassword = string.Format("13T00{0}13T00{1}13T00{2}13T00{3}", oldPassword[0], oldPassword[1], oldPassword[2], oldPassword[3]);
                }

                if (!String.IsNullOrEmpty(newPassword))
                {
                    registerNewPassword = string.Format("13T00{0}13T00{1}13T00{2}13T00{3}", newPassword[0], newPassword[1], newPassword[2], newPassword[3]);
                }

                // {1} appears twice, so the encoded new password is repeated back to back. An
                // empty new password leaves both places empty.
                string myRegister = string.Format("KH502012P00013T007{0}13T00313T001{1}{1}12P00012P000", registerOldPassword, registerNewPassword);
                // Builds a one-element DibalRegister[] through an ArrayList, the same way the
                // other send methods do.
                DibalRegister[] ArrayRegistros = (DibalRegister[])(new ArrayList() { new DibalRegister(myRegister, 0) }.ToArray(typeof(DibalRegister)));

                int _showResult = 0;
                int _closeTime = 0;

                if (showResult)
                {
                    _showResult = 1;
                    _closeTime = 3;
                }

                return Marshal.PtrToStringAnsi(RegistersSend(myScales, myScales.Length, ArrayRegistros, ArrayRegistros.Length, Convert.ToInt32(_showResult), Convert.ToInt32(_closeTime))) == "OK";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tests reachability with a plain TCP connect to port 80 of the scale, not with any call
        /// into the Dibal library.
        /// </summary>
        public bool CheckScaleNetwork(string scaleIp)
        {
            try
            {
                // The constructor blocks until it connects or fails. Any failure, including a bad
                // address, is caught and returned as false.
                var _connection = new TcpClient(scaleIp, 80);
                _connection.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears cancel and starts one ReceiveRegisters thread per scale. The continuous flag is
        /// shared by all of those threads and decides whether an empty read ends them.
        /// </summary>
        public void Start(DibalScale[] myScales, bool continuous)
        {
            exportContinuous = continuous;
            cancel = false;
            // Replaces the tracked thread array with one slot per scale, at the same index as the
            // scale.
            oExportScaleThread = new Thread[myScales.Length];
            for (int i = 0; i < myScales.Length; i++)
            {
                oExportScaleThread[i] = new Thread(ReceiveRegisters);
                oExportScaleThread[i].Name = "Scale_" + myScales[i].IpAddress;
                // The DibalScale struct is boxed into the thread's object parameter, and
                // ReceiveRegisters casts it back.
                oExportScaleThread[i].Start(myScales[i]);
            }
        }

        /// <summary>
        /// Stop transfering.
        /// </summary>
        public void Stop()
        {
            // Each receive loop checks this flag after every ReadRegister call, so setting it is
            // what makes the loops call CancelReadRegister and then exit.
            cancel = true;
            // Blocks the caller until every receive thread has ended.
            CloseThreads();
        }

        private bool cancel = false;
        private bool finish = false;

        /// <summary>
        /// Waits for each thread in turn by polling IsAlive every 5 ms, skipping null slots.
        /// Calling it before Start does nothing, because the array is still null.
        /// </summary>
        private void CloseThreads()
        {
            try
            {
                if (oExportScaleThread != null)
                {
                    for (int i = 0; i < oExportScaleThread.Length; i++)
                    {
                        // There is no time limit: if a receive thread never ends, this loop never
                        // returns.
                        while ((oExportScaleThread[i] != null) && (oExportScaleThread[i].IsAlive))
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
                // Dropping the array leaves Stop with nothing to wait on until Start runs again.
                oExportScaleThread = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the raw register bytes with the ANSI code page of the calling thread's current
        /// culture. The value from Encoding.Default is replaced on the next line.
        /// </summary>
        private string ConvertByteArrayToString(byte[] msgBytes)
        {
            try
            {
                string _decodeString = System.Text.Encoding.Default.GetString(msgBytes);
                // The ANSI code page comes from the culture of the receive thread that calls this,
                // so changing that culture changes how non-ASCII register bytes decode.
                _decodeString = Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(msgBytes);

                return _decodeString;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private IPAddress[] Addresses = null;

        private Thread[] oExportScaleThread = null;

        private int totalRegisters;

        private string PcIp = string.Empty;
        private string pathLogs = string.Empty;
        /// <summary>
        /// Passed unchanged as the timeout argument of every ReadRegister call.
        /// </summary>
        public const int TIMEOUT = 10;

        private const string Model500Range = "500RANGE";
        private const string Modellseries = "LSERIES";

        public delegate void FactHandler(object myObject, FactArgs myArgs);

        /// <summary>
        /// Raised from ReceiveRegisters on each scale's own worker thread, so handlers run off the
        /// caller's thread and may run at the same time for different scales.
        /// </summary>
        public event FactHandler FactRecevied;

        /// <summary>
        /// Does nothing when no handler is attached. The register is still read and decoded.
        /// </summary>
        protected virtual void OnFactRecevied(object myobject, FactArgs myargs)
        {
            if (FactRecevied != null)
            {
                FactRecevied(myobject, myargs);
            }
        }

        private delegate void SetText(string text);

        private delegate void SetRegisterDs(int faclos, string id, string function);

        private delegate void SetResultDs(string data, int number);

        /// <summary>
        /// Runs on one worker thread per scale. Each pass calls ReadRegister; a return of 1 decodes
        /// the buffer and raises FactRecevied. The loop ends once a non-1 read comes after a
        /// cancel, or in non-continuous mode once a read returns 0.
        /// </summary>
        private void ReceiveRegisters(object scale)
        {
            try
            {
                // Via de salida.
                bool output = false;

                // Si se cancela la recepción.
                bool canceled = false;

                // Si hemos cancelado la recepción por vía remota.
                bool remoteCanceled = false;

                // Kept across iterations so every ReadRegister call, and the later
                // CancelReadRegister, passes the same handle variable.
                int serverHandle = 0;
                int nBytes = 0;
                string registerString = string.Empty;

                // Para la báscula 2 el tama?o de cada registro es 130 incluyendo P050INI y P050FIN.
                byte[] register = new byte[130];

                do
                {
                    // The buffer is reused on every pass. The scale's TxPort and the PC's
                    // PcIpAddrress and RxPort set the two ends of the exchange.
                    nBytes = ReadRegister(ref serverHandle, register, ((DibalScale)scale).IpAddress, ((DibalScale)scale).TxPort, ((DibalScale)scale).PcIpAddrress, ((DibalScale)scale).RxPort, TIMEOUT, string.Empty);

                    // Only a return of 1 counts as a received register. Any other value goes to
                    // the exit check below.
                    if (nBytes == 1)
                    {
                        // The whole 130-byte buffer is decoded, not only the bytes written by this
                        // read.
                        registerString = ConvertByteArrayToString(register);

                        // Only in non-continuous mode can a register from the scale end the
                        // session remotely, through ManageRegister.
                        if (!exportContinuous)
                        {
                            remoteCanceled = ManageRegister(registerString);
                        }

                        // The register text is passed on as is, with a default DibalFactor.
                        FactArgs fact = new FactArgs(registerString, new DibalFactor());

                        OnFactRecevied(this, fact);
                    }
                    else if (canceled || ((!(exportContinuous)) && (nBytes == 0)))
                    {
                        // finish is an instance field shared by all scale threads, so any single
                        // thread reaching this point sets it.
                        finish = true;
                        output = true;
                    }

                    // Cancellation requested through Stop goes to the native side only once,
                    // guarded by canceled. A remote end from ManageRegister also triggers it. The
                    // loop still needs one more read that does not return 1 before it exits.
                    if ((cancel && !canceled) || remoteCanceled)
                    {
                        CancelReadRegister(ref serverHandle, "");
                        canceled = true;
                    }
                }
                while (!output);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks at a decoded register and returns true only when it signals the end of the
        /// transfer. It reads the two-character type at index 2 and, for "HV", the flag at index
        /// 14.
        /// </summary>
        private bool ManageRegister(string register)
        {
            try
            {
                bool output = false;

                // The type code is taken from characters 2 and 3, so a register shorter than 4
                // characters throws, and the exception is rethrown.
                switch (register.Substring(2, 2))
                {
                    case "HV":
                        // For example, a register whose characters 2 and 3 are "HV" and whose
                        // character 14 is "N" returns true, which makes ReceiveRegisters cancel
                        // the read. "LY", "LA" and every other type return false.
                        if (register.Substring(14, 1) == "N")
                        {
                            output = true;
                        }
                        break;
                    case "LY":
                        break;
                    case "LA":
                        break;
                    default:
                        break;
                }

                return output;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Set by Start and read by every receive thread. It decides whether a read returning 0
        /// ends the loop and whether ManageRegister is consulted.
        /// </summary>
        private bool exportContinuous;

        public Actions()
        {
        }
    }

    /// <summary>
    /// Event payload for FactRecevied: the decoded register text plus a DibalFactor value, both
    /// read-only after construction.
    /// </summary>
    public class FactArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the full decoded register, 130 bytes decoded with the receiving thread's ANSI code
        /// page.
        /// </summary>
        private string message;

        private Actions.DibalFactor dibalFact;

        public FactArgs(string message, Actions.DibalFactor dibalFact)
        {
            this.message = message;
            this.dibalFact = dibalFact;
        }

        public string Message
        {
            get { return message; }
        }

        /// <summary>
        /// When raised by ReceiveRegisters, this is a default DibalFactor whose strings are null.
        /// </summary>
        public Actions.DibalFactor DibalFactor
        {
            get { return dibalFact; }
        }
    }
}
