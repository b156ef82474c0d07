/*
 * Holds a ParameterType key with its string value.
 */
using System;

namespace WelteNix
{
    public class Parameter
    {
        public Parameter(ParameterType key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public Parameter(string key, string value)
        {
            // Enum.Parse accepts a member name or a numeric string and throws ArgumentException
            // for any other text.
            this.Key = (ParameterType)Enum.Parse(typeof(ParameterType), key);
            this.Value = value;
        }

        public ParameterType Key { get; set; }

        public string Value { get; set; }
    }
}
