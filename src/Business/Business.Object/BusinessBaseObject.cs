/*
 * Base class for single business objects. The DataSet and DataTable overloads narrow their input
 * to one row and pass it to the single-row MapData, which subclasses override to copy columns into
 * properties. The static getters each read one column and substitute a Constants placeholder for
 * DBNull.
 */
using System;
using System.Data;

using Business;
using Business.Common;

namespace Business.Object
{
    public abstract class BusinessBaseObject
    {
        public virtual bool MapData(DataSet ds)
        {
            // Only the first row of the first table is mapped; a null DataSet, or one with no
            // tables or no rows, returns false without setting anything.
            return ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? MapData(ds.Tables[0].Rows[0]) : false;
        }
        public virtual bool MapData(DataTable dt)
        {
            return dt != null && dt.Rows.Count > 0 ? MapData(dt.Rows[0]) : false;
        }

        /// <summary>
        /// This overload maps nothing and reports success, so the collection's relation path sets
        /// fields only for subclasses that override it.
        /// </summary>
        public virtual bool MapData(DataRow row, DataRelation dr)
        {
            return true;
        }
        public virtual bool MapData(DataRow row) 
        {
            return true;
        }

        protected static int GetInt(DataRow row, string columnName)
        {
            // Convert.ToInt32 accepts any convertible value, so the string "42" gives 42 and the
            // decimal 3.6 rounds to 4. An unknown column name throws from the row indexer.
            return Convert.ToInt32(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullInt);
        }

        protected static DateTime GetDateTime(DataRow row, string columnName)
        {
             return Convert.ToDateTime(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullDateTime);
        }

        protected static Decimal GetDecimal(DataRow row, string columnName)
        {
            return Convert.ToDecimal(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullDecimal);
        }
        protected static bool GetBool(DataRow row, string columnName)
        {
            return Convert.ToBoolean(row[columnName] != System.DBNull.Value ? row[columnName] : false);
        }
        protected static string GetString(DataRow row, string columnName)
        {
            return row[columnName] != System.DBNull.Value ? Convert.ToString(row[columnName]) : Constants.NullString;
        }
        protected static double GetDouble(DataRow row, string columnName)
        {
            return Convert.ToDouble(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullDouble);
        }
        protected static Guid GetGuid(DataRow row, string columnName)
        {
            // This getter, like the long, char and byte-array getters, unboxes directly instead of
            // converting, so the stored value must already be exactly that type or the cast
            // throws.
            return (Guid)(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullGuid);
        }
        protected static float GetFloat(DataRow row, string columnName) 
        {
            return Convert.ToSingle(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullFloat);
        }
        protected static long GetLong(DataRow row, string columnName)
        {
            return (long)(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullLong);
        }
        protected static char GetChar(DataRow row, string columnName)
        {
            return (char)(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullChar);
        }
        protected static byte[] GetByteArray(DataRow row, string columnName)
        {
            return (byte[])(row[columnName] != System.DBNull.Value ? row[columnName] : Constants.NullByteArray);
        }
    }
}
