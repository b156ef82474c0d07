// Resources of ShortCuts (the designer's button images), as Resources.resx holds them: PNG files in base64 text.
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ShortCuts.Properties
{
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("ShortCuts.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap GetBitmap([CallerMemberName] string name = null) => new Bitmap(new MemoryStream(Convert.FromBase64String(ResourceManager.GetString(name))));

        internal static Bitmap Exit6 => GetBitmap();
        internal static Bitmap ShortCuts => GetBitmap();
        internal static Bitmap SmallDelete => GetBitmap();
        internal static Bitmap VS_Save => GetBitmap();
    }
}
