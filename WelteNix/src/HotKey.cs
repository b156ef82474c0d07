/*
 * Pairs a key number with a main PLU and an optional alternate PLU; the properties only wrap the
 * private fields, and equality looks at the number alone.
 */
using System;

namespace WelteNix
{
    public class HotKey : IEquatable<HotKey>
    {
        private PLU _Alternate_PLU;
        private PLU _Main_PLU;

        private uint _Number;

        public HotKey()
        {
        }

        public HotKey(uint number, PLU mainPLU, PLU alternatePLU)
        {
            this.Number = number;
            this.Main_PLU = mainPLU;
            this.Alternate_PLU = alternatePLU;
        }

        /// <summary>
        /// Alternate_PLU is left null with this constructor.
        /// </summary>
        public HotKey(uint number, PLU mainPLU)
        {
            this.Number = number;
            this.Main_PLU = mainPLU;
        }

        public uint Number
        {
            get { return this._Number; }
            set { this._Number = value; }
        }

        public PLU Main_PLU
        {
            get { return this._Main_PLU; }
            set { this._Main_PLU = value; }
        }

        public PLU Alternate_PLU
        {
            get { return this._Alternate_PLU; }
            set { this._Alternate_PLU = value; }
        }

        #region IEquatable<HotKey> Members

        /// <summary>
        /// Two hot keys with the same Number are equal even when their PLUs differ; other must not
        /// be null, because its Number is read directly.
        /// </summary>
        public bool Equals(HotKey other)
        {
            return Number == other.Number;
        }

        #endregion IEquatable<HotKey> Members
    }
}
