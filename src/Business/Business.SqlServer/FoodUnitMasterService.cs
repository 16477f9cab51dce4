/*
 * Holds the SQL for FoodUnitMaster. The table's columns are unitid, unitname and shortname, while
 * the method parameters use unit_id, unit_name and short_name. It offers a lookup by id, all units
 * in id order, and the insert/update/delete entry point.
 */
using System;
using System.Data;

namespace Business.SqlServer
{
    public class FoodUnitMasterService : DataServiceBase
    {
        public DataSet FoodUnit_GetbyID(int unit_id)
        {
            return ExecuteDataSet("SELECT unitid, unitname, shortname FROM FoodUnitMaster WHERE unitid = @unitid", "@unitid", unit_id);
        }

        public DataSet FoodUnit_Getall()
        {
            return ExecuteDataSet("SELECT unitid, unitname, shortname FROM FoodUnitMaster ORDER BY unitid");
        }

        /// <summary>
        /// unit_id is ignored on insert, where the database assigns it.
        /// </summary>
        public int unitmaster_IUD(int unit_id, string unit_name, string short_name, int ACTION, IDbTransaction txn = null)
        {
            return ExecuteIUD(ACTION, txn,
                "INSERT INTO FoodUnitMaster (unitname, shortname) VALUES (@unitname, @shortname)",
                "UPDATE FoodUnitMaster SET unitname = @unitname, shortname = @shortname WHERE unitid = @unitid",
                "DELETE FROM FoodUnitMaster WHERE unitid = @unitid",
                "@unitid", unit_id, "@unitname", unit_name, "@shortname", short_name);
        }
    }
}
