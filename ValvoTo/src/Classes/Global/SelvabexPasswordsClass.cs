/*
 * Lazily reads a password object from a binary file in the application's startup folder and caches
 * it in a static field. Deserialization goes through a binder that admits only SelvabexPass. A
 * missing file shows a warning, and any exception shows its message; both return null.
 */
using GALLENEX;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Global
{
    public class SelvabexPasswordsClass
    {

        static string _filePath = Application.StartupPath + @"\AP.dll";
        static SelvabexPass _selvabexPass;
        public static SelvabexPass SelvabexPass
        {
            get
            {
                // A loaded instance is returned without reopening the file; a null result is not
                // cached, so each later read tries again.
                if (_selvabexPass != null)
                {
                    return _selvabexPass;
                }


                Stream stream = null;
                try
                {
                    if (!File.Exists(_filePath))
                    {
                        MyMessageBox.Show("Admin Passwords Warning", "Password", MyMessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The binder must be set before Deserialize runs so that other types are
                        // refused.
                        BinaryFormatter bf = new BinaryFormatter { Binder = new SelvabexPassBinder() };
                        stream = File.Open(_filePath, FileMode.Open);
                        _selvabexPass = (SelvabexPass)bf.Deserialize(stream);
                        stream.Close();
                    }

                    return _selvabexPass;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return null;
                }
                finally
                {
                    // This closes the stream when an exception skips the earlier Close.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The file holds one SelvabexPass; any other type is refused before it is made.
        /// </summary>
        sealed class SelvabexPassBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared; assemblyName is ignored.
                if (typeName == typeof(SelvabexPass).FullName)
                {
                    return typeof(SelvabexPass);
                }
                throw new SerializationException("Type is not allowed: " + typeName);
            }
        }
    }
}
