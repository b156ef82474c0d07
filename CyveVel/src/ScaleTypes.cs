using System;
using System.IO;

namespace CyveVel
{
    // Enums and helpers of the LSG scale connector, written from ScaleConnector's and ValvoTo's use of them.

    /// <summary>
    /// What to do with an item. The values are the protocol words ScaleConnector compares with:
    /// an item whose SendType is "CLR" is deleted, "DWL" is written; ClearAll with PLU 0 clears all.
    /// </summary>
    public static class SendType
    {
        public const string DWL = "DWL";
        public const string CLR = "CLR";
        public const string Write = DWL;
        public const string ClearAll = CLR;
    }

    public enum Model
    {
        LSG,
        OldLSG
    }

    public enum PluUnitType
    {
        Kilo = 0,
        Quantity = 1
    }

    public enum InvoicUnitType
    {
        Kilo = 0,
        Quantity = 1
    }

    public enum InvoiceType
    {
        Sale = 0,
        Return = 1
    }

    public enum PrintorNotType
    {
        NotPrint = 0,
        Print = 1
    }

    public enum HotKeyType
    {
        WithPole,
        WithoutPole
    }

    public enum PaperType
    {
        Label,
        Receipt
    }

    public enum PrintFormat
    {
        Format1 = 1,
        Format2,
        Format3,
        Format4
    }

    public enum BarcodeFormat
    {
        Normal,
        F4,
        SumBarcode,
        SumBarcodeHoloo,
        SumBarcodeKyan,
        LannoBex
    }

    /// <summary>
    /// Label layout records (LAB) and the numbers the specs store for them.
    /// </summary>
    public static class PrintFormatData
    {
        public static int GetPrintFormatNumberLSG(PrintFormat format)
        {
            return (int)format;
        }

        public static int GetPrintFormatNumberTSG(PrintFormat format)
        {
            return (int)format;
        }

        public static string GetPrintFormatLSG(PrintFormat format)
        {
            return "LAB\t" + GetPrintFormatNumberLSG(format);
        }

        public static string GetPrintFormatTSG(PrintFormat format)
        {
            return "LAB\t" + GetPrintFormatNumberTSG(format);
        }
    }

    /// <summary>
    /// Barcode layout records (BAR) and the numbers the specs store for them.
    /// </summary>
    public static class BarcodeFormatData
    {
        public static int GetBarcadeFormatNumber(BarcodeFormat format)
        {
            return (int)format;
        }

        public static string GetBarcadeFormat(BarcodeFormat format)
        {
            return "BAR\t" + GetBarcadeFormatNumber(format) + "\t";
        }
    }

    /// <summary>
    /// Text of the connector's result codes (see ScaleConnector).
    /// </summary>
    public static class ErrorStrings
    {
        public static string GetError(int code)
        {
            switch (code)
            {
                case 0: return "عملیات با موفقیت انجام شد";
                case 1: return "ارتباط با ترازو برقرار نیست";
                case 2:
                case 8: return "پاسخ ترازو نامعتبر است";
                case 3: return "خطا در ارتباط با ترازو";
                case 4: return "ترازو مشغول انجام عملیات دیگری است";
                case 5: return "پاسخی از ترازو دریافت نشد";
                case 6: return "خطا در آماده سازی اطلاعات";
                case 7: return "ترازو قبلا متصل شده است";
                case 11: return "این عملیات برای این مدل ترازو ممکن نیست";
                default: return "خطای ناشناخته " + code;
            }
        }
    }

    /// <summary>
    /// Appends the connector's errors to a text file (ScaleErrorLog.txt beside the program by default).
    /// </summary>
    public static class CreateErrorLog
    {
        public static string LogFile { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScaleErrorLog.txt");

        public static void InsertErrorLog(string method, string ip, string message)
        {
            try
            {
                lock (typeof(CreateErrorLog))
                    File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\r\n", DateTime.Now, ip, method, message));
            }
            catch
            {
            }
        }
    }
}
