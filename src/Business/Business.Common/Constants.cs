/*
 * Sentinel values, one per type, that stand for a missing value. The tests expect MapData to give
 * these when a cell is DBNull, for example NullInt for an id and NullDouble for a price.
 */
using System;

namespace Business.Common
{
    public static class Constants
    {
        public const int NullInt = int.MinValue;
        public static readonly DateTime NullDateTime = DateTime.MinValue;
        public const decimal NullDecimal = decimal.MinValue;
        public const string NullString = "";
        public const double NullDouble = double.MinValue;
        public static readonly Guid NullGuid = Guid.Empty;
        public const float NullFloat = float.MinValue;
        public const long NullLong = long.MinValue;
        public const char NullChar = char.MinValue;
        public static readonly byte[] NullByteArray = new byte[0];
    }
}
