/*
 * Keeps grid layouts grouped under KeyInfo keys in a dictionary and stores that whole dictionary
 * in one binary file, GridexLayoutDic.bin, in the directory named by
 * GridEXView.strSaveSettingsDir. SaveLayout writes the dictionary with BinaryFormatter. LoadData
 * reads it back through LayoutSerializationBinder, which rejects type names outside this assembly
 * and a short list of mscorlib types. Both methods catch every exception, append a line to
 * GridexLayoutException.txt in the same directory, and report failure as false or null. MyList is
 * a separate key-value collection kept as two parallel lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ExtendedGridEX.Classes
{
    public class GridEXLayoutProviderData
    {
        /// <summary>
        /// Set only by the two-argument constructor. After the parameterless one it stays null, so
        /// the two-argument AddLayout needs the other constructor. KeyInfo does not override Equals
        /// or GetHashCode, so two KeyInfo objects with the same key text are different dictionary
        /// keys.
        /// </summary>
        public Dictionary<KeyInfo, List<GridEXLayoutInfo>> currentDictionary { get; set; }
        public KeyInfo KeyInfo { get; set;
        }
        public List<GridEXLayoutInfo> GridexLayoutInfo { get; set; }
        public GridEXLayoutProviderData()
        {

        }
        /// <summary>
        /// Both arguments are unused; the constructor only creates an empty currentDictionary.
        /// </summary>
        public GridEXLayoutProviderData(KeyInfo keyInfo, GridEXLayoutInfo gridEXLayoutInfo)
        {
            this.currentDictionary = new Dictionary<KeyInfo, List<GridEXLayoutInfo>>();
        }

        public void AddLayout(KeyInfo keyInfo, List<GridEXLayoutInfo> gridEXLayoutInfo)
        {
            // Dictionary.Add throws ArgumentException when the same KeyInfo instance is already
            // present.
            this.currentDictionary.Add(keyInfo, gridEXLayoutInfo);
        }
        /// <summary>
        /// Same as the other overload, but it adds to the dictionary the caller passes and leaves
        /// currentDictionary unchanged.
        /// </summary>
        public void AddLayout(KeyInfo keyInfo, List<GridEXLayoutInfo> gridEXLayoutInfo, Dictionary<KeyInfo, List<GridEXLayoutInfo>> dictionary)
        {
            dictionary.Add(keyInfo, gridEXLayoutInfo);
        }

        /// <summary>
        /// Writes the entire dictionary, not one entry, and replaces any earlier file;
        /// parentKeyInfo is used only in the log line. Returns true once the stream is closed, and
        /// false after an exception has been logged.
        /// </summary>
        public bool SaveLayout(Dictionary<KeyInfo, List<GridEXLayoutInfo>> dictionary, KeyInfo parentKeyInfo)
        {
            Stream stream;
            try
            {

               
                // serialization for stream  
                BinaryFormatter formatter = new BinaryFormatter();
                // Creates the settings directory if it is missing, so the FileStream below can
                // open its file; it does nothing if the directory exists.
                Directory.CreateDirectory(GridEXView.strSaveSettingsDir);

                // FileMode.Create truncates an existing file, and FileShare.None keeps other
                // readers and writers out until Close.
                stream = new FileStream(GridEXView.strSaveSettingsDir + Path.DirectorySeparatorChar + "GridexLayoutDic.bin", FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(stream, dictionary);
                
                stream.Close();
                return true;

            }
                
               
            catch (Exception ex)
            {
                string sLogFile = GridEXView.strSaveSettingsDir + Path.DirectorySeparatorChar + "GridexLayoutException.txt";
                // The first failure creates the log file; later failures append to it through the
                // StreamWriter append flag, so the log grows across calls.
                if (!File.Exists(sLogFile))
                {

                    using (StreamWriter w = new StreamWriter(sLogFile))
                    {
                        if (parentKeyInfo != null)
                        {
                            w.WriteLine("SaveException:" + parentKeyInfo.key + " " + ex.Message);

                        }
                        else
                        {
                            w.WriteLine("SaveException: parent key is null. " + ex.Message);
                        }
                    }
                }
                else
                {
                    using (StreamWriter w = new StreamWriter(sLogFile, true))
                    {
                        if (parentKeyInfo != null)
                        {
                            w.WriteLine("SaveException:" + parentKeyInfo.key + " " + ex.Message);

                        }
                        else
                        {
                            w.WriteLine("SaveException: parent key is null. " + ex.Message);
                        }
                    }
                }

                return false;
            }
            
           
        }

        /// <summary>
        /// Returns the dictionary stored by SaveLayout, or null when the file does not exist or
        /// reading fails. A missing settings directory also yields null, because File.Exists is
        /// then false. parentKeyInfo only names the caller in the log line.
        /// </summary>
        public Dictionary<KeyInfo, List<GridEXLayoutInfo>> LoadData(KeyInfo parentKeyInfo)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder must be set before Deserialize. Every type name in the stream passes
                // through BindToType, which throws SerializationException for a type outside the
                // allowed set, and that exception lands in the catch below.
                formatter.Binder = new LayoutSerializationBinder();
                string sLayoutFile = GridEXView.strSaveSettingsDir + Path.DirectorySeparatorChar + "GridexLayoutDic.bin";
                if (!File.Exists(sLayoutFile))
                    return null;

                // FileShare.Read lets other readers open the file at the same time but blocks
                // writers such as SaveLayout.
                using (Stream stream = new FileStream(sLayoutFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Dictionary <KeyInfo, List<GridEXLayoutInfo>> obj = (Dictionary<KeyInfo, List<GridEXLayoutInfo>>)formatter.Deserialize(stream);
                
                    stream.Close();
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as in SaveLayout, with a LoadException prefix.
                string sLogFile = GridEXView.strSaveSettingsDir + Path.DirectorySeparatorChar + "GridexLayoutException.txt";
                if (!File.Exists(sLogFile))
                {

                    using (StreamWriter w = new StreamWriter(sLogFile))
                    {
                        if (parentKeyInfo != null)
                        {
                            w.WriteLine("LoadException:" + parentKeyInfo.key + " " + ex.Message);

                        }
                        else
                        {
                            w.WriteLine("LoadException:parent key is null. " + ex.Message);
                        }
                    }
                }
                else
                {
                    using (StreamWriter w = new StreamWriter(sLogFile, true))
                    {
                        if (parentKeyInfo != null)
                        {
                            w.WriteLine("LoadException:" + parentKeyInfo.key + " " + ex.Message);

                        }
                        else
                        {
                            w.WriteLine("LoadException: parent key is null. " + ex.Message);
                        }
                    }
                }

                return null;
            }
           
        }

        public GridEXLayoutInfo GetLayoutInfo(string gridEXLayoutString, string subject, string description, Guid gridEXLayoutID)
        {
            return new GridEXLayoutInfo(gridEXLayoutString, subject, description, gridEXLayoutID);
        }

        public KeyInfo GetKey(string key, string keyName)
        {
            return new KeyInfo(key, keyName);
        }
    }

    /// <summary>
    /// Filters the type names BinaryFormatter reads. Returning null lets the formatter resolve the
    /// type itself, while throwing stops deserialization.
    /// </summary>
    internal sealed class LayoutSerializationBinder : SerializationBinder
    {
        private static readonly string[] allowedSystemTypes =
        {
            "System.String", "System.Guid", "System.Boolean", "System.Char", "System.Byte",
            "System.Int16", "System.Int32", "System.Int64", "System.Single", "System.Double",
            "System.Decimal", "System.DateTime", "System.TimeSpan"
        };

        private static readonly string[] allowedGenericTypes =
        {
            "System.Collections.Generic.Dictionary`2",
            "System.Collections.Generic.List`1",
            "System.Collections.Generic.KeyValuePair`2",
            "System.Collections.Generic.ObjectEqualityComparer`1",
            "System.Collections.Generic.GenericEqualityComparer`1"
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only simple assembly names are compared. The version, culture and key parts after
            // the first comma are dropped, so "mscorlib, Version=..." becomes "mscorlib".
            string ownAssembly = typeof(KeyInfo).Assembly.GetName().Name;
            string requestedAssembly = (assemblyName ?? string.Empty).Split(',')[0].Trim();
            string requestedType = typeName ?? string.Empty;

            // Types from this assembly, such as KeyInfo, are accepted as named.
            if (requestedAssembly == ownAssembly)
                return null;

            // An mscorlib type passes only if its base name and every generic argument are in the
            // lists above.
            if (requestedAssembly == "mscorlib" && IsSystemTypeAllowed(requestedType, ownAssembly))
                return null;

            throw new SerializationException("Type is not allowed: " + requestedType);
        }

        private static bool IsSystemTypeAllowed(string typeName, string ownAssembly)
        {
            // Generic names carry their arguments in brackets. For example,
            // "System.Collections.Generic.List`1[[...]]" is checked as
            // "System.Collections.Generic.List`1", and each argument inside is checked the same way.
            int bracket = typeName.IndexOf('[');
            string baseName = bracket >= 0 ? typeName.Substring(0, bracket) : typeName;
            // An array name such as "System.String[]" also reduces to "System.String". Its
            // brackets never reach depth 2, so it passes when the element type is allowed.
            return (allowedSystemTypes.Contains(baseName) || allowedGenericTypes.Contains(baseName))
                && AreTypeArgumentsAllowed(typeName, ownAssembly);
        }

        /// <summary>
        /// Scans the name while counting brackets; each depth-2 group is one assembly-qualified
        /// argument. For "List`1[[KeyInfo, ExtendedGridEX]]", the first '[' gives depth 1 and the
        /// second gives depth 2, with start just after it. The matching ']' at depth 2 hands
        /// "KeyInfo, ExtendedGridEX" to IsTypeArgumentAllowed. Brackets nested deeper belong to
        /// that argument and are checked by the recursive call. A name with no brackets returns
        /// true.
        /// </summary>
        private static bool AreTypeArgumentsAllowed(string typeName, string ownAssembly)
        {
            int depth = 0, start = -1;
            for (int i = 0; i < typeName.Length; i++)
            {
                char c = typeName[i];
                if (c == '[')
                {
                    depth++;
                    if (depth == 2) start = i + 1;
                }
                else if (c == ']')
                {
                    if (depth == 2 && !IsTypeArgumentAllowed(typeName.Substring(start, i - start), ownAssembly))
                        return false;
                    depth--;
                }
            }
            return true;
        }

        /// <summary>
        /// Splits at the first comma outside brackets into a type name and an assembly. An argument
        /// from this assembly has its own arguments checked, and one from mscorlib goes back
        /// through IsSystemTypeAllowed. An argument from any other assembly, or one with no comma
        /// at depth 0, is rejected.
        /// </summary>
        private static bool IsTypeArgumentAllowed(string argument, string ownAssembly)
        {
            int depth = 0;
            for (int i = 0; i < argument.Length; i++)
            {
                char c = argument[i];
                if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (c == ',' && depth == 0)
                {
                    string typeName = argument.Substring(0, i).Trim();
                    string assembly = argument.Substring(i + 1).Split(',')[0].Trim();
                    if (assembly == ownAssembly)
                        return AreTypeArgumentsAllowed(typeName, ownAssembly);
                    return assembly == "mscorlib" && IsSystemTypeAllowed(typeName, ownAssembly);
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Marked Serializable so BinaryFormatter can write it as a dictionary key; without the
    /// attribute Serialize throws and SaveLayout logs and returns false.
    /// </summary>
    [Serializable]
    public class KeyInfo
    {
        public string key { get; set; }
        public string keyName { get; set; }
        public KeyInfo()
        {

        }
        public KeyInfo(string key, string keyName)
        {
            this.key = key;
            this.keyName = keyName;
        }
    }
    /// <summary>
    /// Key-value collection kept as two lists in which Values[i] belongs to Keys[i]; Add, Remove,
    /// RemoveAt and Clear change both lists together. Lookups are linear and use each item's
    /// Equals.
    /// </summary>
    public class MyList<Tkey, TValue>
    {
       private List<Tkey> _Keys;
        private List<TValue> _Values;

        public List<Tkey> Keys
        {
            get
            {
                return _Keys;
            }
            // Replacing Keys or Values directly can leave the two lists with different lengths,
            // which breaks the pairing the other members rely on.
            set
            {
                _Keys = value;
            }
        }

        public List<TValue> Values
        {
            get
            {
              return _Values;
            }
            set
            {
               _Values = value;
            }
        }

        /// <summary>
        /// Both accessors work only on existing keys. A missing key makes IndexOf return -1, which
        /// throws, so new pairs must go through Add.
        /// </summary>
        public TValue this[Tkey key]
        {
            set
            {
                var index = IndexOfKey(key);
                if (index > -1 && index < Keys.Count)
                {
                    Values[index] = value;
                    return;
                }
                throw new Exception("Key isnot exist");
            }
            get
            {
                var index = IndexOfKey(key);
                if (index > -1 && index < Keys.Count)
                {
                    return Values[index];
                }
                throw new Exception("Key isnot exist");
            }
        }
        public MyList()
        {
            this.Keys = new List<Tkey>();
            this.Values = new List<TValue>();
        }

        public bool ContainsKey(Tkey key)
        {
            return this.Keys.Contains(key);
        }

        public bool ContainsValue(TValue value)
        {
            return this.Values.Contains(value);
        }

        /// <summary>
        /// Taken from Keys alone, which relies on both lists having the same length.
        /// </summary>
        public int Count
        {
            get
            {
                return this.Keys.Count;
            }
        }
        public int IndexOfKey(Tkey key)
        {
            return this.Keys.IndexOf(key);
        }

        public int IndexOfValue(TValue value)
        {
            return this.Values.IndexOf(value);
        }

        /// <summary>
        /// A duplicate key is rejected before either list changes, so a failed Add leaves both
        /// lists as they were.
        /// </summary>
        public void Add(Tkey key, TValue value)
        {
            if (this.ContainsKey(key))
            {
                throw new Exception("key is exist");
            }

            this.Keys.Add(key);
            this.Values.Add(value);
        }
        public bool Remove(Tkey key)
        {
            // The index is read before Remove because List.Remove deletes the first equal key, the
            // same one IndexOf found. For keys [a, b, c], removing b uses index 1, so the value at
            // index 1 goes with it.
            var index = IndexOfKey(key);
            if (this.Keys.Remove(key))
            {
                this.Values.RemoveAt(index);
                return true;
            }
            return false;
        }
        /// <summary>
        /// A bad index throws ArgumentOutOfRangeException from Keys.RemoveAt before Values is
        /// touched.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Keys.RemoveAt(index);
            this.Values.RemoveAt(index);
        }

        public void Clear()
        {
            this.Keys.Clear();
            this.Values.Clear();
        }
    }
}
