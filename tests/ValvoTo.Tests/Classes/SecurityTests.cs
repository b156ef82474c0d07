/*
 * Checks that the admin password file reader builds only a SelvabexPass. A file holding another
 * serialized type comes back as null, and the object in it is never created.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using GALLENEX;
using ValvoTo.Classes.Global;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    public class SecurityTests
    {
        [Serializable]
        public class Planted
        {
            /// <summary>
            /// Made is set from the OnDeserialized callback, so it stays false unless an instance
            /// is deserialized.
            /// </summary>
            public static bool Made;

            [OnDeserialized]
            private void Deserialized(StreamingContext context)
            {
                Made = true;
            }
        }

        /// <summary>
        /// Writes content to a temporary file with BinaryFormatter, points the private static file
        /// path at it and clears the cached SelvabexPass, so the property reads the file again. The
        /// file is deleted afterwards either way.
        /// </summary>
        private static SelvabexPass ReadPasswordFile(object content)
        {
            string path = Path.GetTempFileName();
            try
            {
                using (Stream stream = File.Create(path))
                    new BinaryFormatter().Serialize(stream, content);
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
                typeof(SelvabexPasswordsClass).GetField("_filePath", flags).SetValue(null, path);
                typeof(SelvabexPasswordsClass).GetField("_selvabexPass", flags).SetValue(null, null);
                return SelvabexPasswordsClass.SelvabexPass;
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AdminPasswordFileReadsOnlyTheSelvabexPassItHolds()
        {
            Assert.Equal("7", ReadPasswordFile(new SelvabexPass { VersionChanged = "7" }).VersionChanged);

            // Any other type in the file is refused before it is made; the error box is answered.
            ModalDialog.PressWhenShown(DialogResult.OK);
            Assert.Null(ReadPasswordFile(new Planted()));
            Assert.False(Planted.Made);
        }
    }
}
