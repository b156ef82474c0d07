// Resources of ValvoTo (button images, sounds and SQL scripts), as Resources.resx holds them.
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ValvoTo.Properties
{
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("ValvoTo.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap([CallerMemberName] string name = null) => (Bitmap)ResourceManager.GetObject(name, Culture);

        private static UnmanagedMemoryStream GetSound([CallerMemberName] string name = null) => ResourceManager.GetStream(name, Culture);

        private static string GetText([CallerMemberName] string name = null) => ResourceManager.GetString(name, Culture);

        internal static Bitmap A4 => GetBitmap();
        internal static Bitmap A4Style1 => GetBitmap();
        internal static Bitmap A4Style1_2 => GetBitmap();
        internal static Bitmap A4Style2 => GetBitmap();
        internal static Bitmap Add => GetBitmap();
        internal static Bitmap AddBig => GetBitmap();
        internal static Bitmap AddRange => GetBitmap();
        internal static Bitmap ArrowLeft => GetBitmap();
        internal static Bitmap ArrowLeft_BlackAndWhit => GetBitmap();
        internal static Bitmap BlueTape => GetBitmap();
        internal static Bitmap BlueTape_V => GetBitmap();
        internal static Bitmap CS8_1 => GetBitmap();
        internal static Bitmap CS8_2 => GetBitmap();
        internal static Bitmap CS8_3 => GetBitmap();
        internal static Bitmap CS8_4 => GetBitmap();
        internal static Bitmap CS8_5 => GetBitmap();
        internal static Bitmap CS8_6 => GetBitmap();
        internal static Bitmap CS8_7 => GetBitmap();
        internal static Bitmap Cancel => GetBitmap();
        internal static Bitmap CancelBlackAndWhite => GetBitmap();
        internal static Bitmap CubeButton => GetBitmap();
        internal static Bitmap Delete => GetBitmap();
        internal static Bitmap DeleteBlackAndWhite => GetBitmap();
        internal static Bitmap DeliverCash => GetBitmap();
        internal static Bitmap Desighn => GetBitmap();
        internal static Bitmap Down3 => GetBitmap();
        internal static Bitmap Edit => GetBitmap();
        internal static Bitmap EditBlackAndWhite => GetBitmap();
        internal static Bitmap EmptyIdentityPhoto => GetBitmap();
        internal static Bitmap EmptyPersonPhoto => GetBitmap();
        internal static Bitmap Exit => GetBitmap();
        internal static Bitmap Eye => GetBitmap();
        internal static Bitmap Finish => GetBitmap();
        internal static Bitmap Font => GetBitmap();
        internal static Bitmap Fullscreen => GetBitmap();
        internal static Bitmap Hand => GetBitmap();
        internal static Bitmap Help => GetBitmap();
        internal static Bitmap New => GetBitmap();
        internal static Bitmap NewBlackAndWhite => GetBitmap();
        internal static Bitmap NextSmall => GetBitmap();
        internal static Bitmap NormalS => GetBitmap();
        internal static Bitmap NormalScreen => GetBitmap();
        internal static Bitmap OK => GetBitmap();
        internal static Bitmap Pay_Get_DocsTop => GetBitmap();
        internal static Bitmap PosBank => GetBitmap();
        internal static Bitmap Previouse => GetBitmap();
        internal static Bitmap PreviouseSmall => GetBitmap();
        internal static Bitmap Print => GetBitmap();
        internal static Bitmap PrintBlackAndWhite => GetBitmap();
        internal static Bitmap Refresh => GetBitmap();
        internal static Bitmap Refresh1 => GetBitmap();
        internal static Bitmap Return => GetBitmap();
        internal static Bitmap ReturnBig => GetBitmap();
        internal static Bitmap ReturnInvoice => GetBitmap();
        internal static Bitmap Save => GetBitmap();
        internal static Bitmap SaveAndPrint => GetBitmap();
        internal static Bitmap SaveAndPrintBlackAndWhite => GetBitmap();
        internal static Bitmap SaveBlackAndWhite => GetBitmap();
        internal static Bitmap SaveNext => GetBitmap();
        internal static Bitmap SavePreviouse => GetBitmap();
        internal static Bitmap Search => GetBitmap();
        internal static Bitmap SelectColor => GetBitmap();
        internal static Bitmap SendSMS1 => GetBitmap();
        internal static Bitmap Setting => GetBitmap();
        internal static Bitmap TransferAccount => GetBitmap();
        internal static Bitmap Up3 => GetBitmap();
        internal static Bitmap YourLogo => GetBitmap();

        internal static UnmanagedMemoryStream ALARM => GetSound();
        internal static UnmanagedMemoryStream ExitSound => GetSound();
        internal static UnmanagedMemoryStream Good => GetSound();
        internal static UnmanagedMemoryStream GoodAlarm => GetSound();
        internal static UnmanagedMemoryStream Group => GetSound();
        internal static UnmanagedMemoryStream Logon => GetSound();
        internal static UnmanagedMemoryStream OpenMenu => GetSound();
        internal static UnmanagedMemoryStream Recycle => GetSound();
        internal static UnmanagedMemoryStream Reminder => GetSound();

        internal static string ALLTable => GetText();
        internal static string ALLTableCenterServer => GetText();
        internal static string AllSP => GetText();
        internal static string AllSPCenterServer => GetText();
        internal static string AttachDB => GetText();
        internal static string BackupQuery => GetText();
        internal static string RestoreQuery => GetText();
        internal static string RestoreQuery2014 => GetText();
        internal static string RestoreQuery2017 => GetText();
    }
}
