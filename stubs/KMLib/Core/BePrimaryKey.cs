// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core): an int primary key wrapper; 0 is the null key.
using System;

namespace VALNEVIK.KM.Lib.Core
{
    [Serializable]
    public class BePrimaryKey : IComparable
    {
        private const int NULL_VALUE = 0;
        public static readonly BePrimaryKey NULL_PRIMARY_KEY = new BePrimaryKey(NULL_VALUE);

        private readonly int _value;

        public BePrimaryKey(int value)
        {
            _value = value;
        }

        public BePrimaryKey(BePrimaryKey key)
        {
            _value = ReferenceEquals(key, null) ? NULL_VALUE : key._value;
        }

        /// <summary>Text that is not a whole number gives the null key.</summary>
        public BePrimaryKey(string value)
        {
            int i;
            _value = (value != null && int.TryParse(value.Trim(), out i)) ? i : NULL_VALUE;
        }

        public int ToInt()
        {
            return _value;
        }

        public bool IsNull()
        {
            return _value == NULL_VALUE;
        }

        public override string ToString()
        {
            return _value.ToString();
        }

        public override bool Equals(object obj)
        {
            BePrimaryKey other = obj as BePrimaryKey;
            return !ReferenceEquals(other, null) && other._value == _value;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            BePrimaryKey other = obj as BePrimaryKey;
            return ReferenceEquals(other, null) ? 1 : _value.CompareTo(other._value);
        }

        public static bool operator ==(BePrimaryKey a, BePrimaryKey b)
        {
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(BePrimaryKey a, BePrimaryKey b)
        {
            return !(a == b);
        }
    }
}
