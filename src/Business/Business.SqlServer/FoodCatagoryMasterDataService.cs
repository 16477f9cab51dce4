/*
 * Holds the SQL for FoodCatagoryMaster: a lookup by FCAT_ID, all rows in id order, and a single
 * insert/update/delete entry point. Every statement goes through the shared base, which binds all
 * three parameters whichever statement ExecuteIUD selects.
 */
using System;
using System.Data;

namespace Business.SqlServer
{
    public class FoodCatagoryMasterDataService : DataServiceBase
    {
        public DataSet FoodCatagory_GetByFCAT_ID(int FCAT_ID)
        {
            return ExecuteDataSet("SELECT FCAT_ID, FCAT_NAME, Sc_id FROM FoodCatagoryMaster WHERE FCAT_ID = @FCAT_ID", "@FCAT_ID", FCAT_ID);
        }

        public DataSet FoodCatagory_GetAll()
        {
            return ExecuteDataSet("SELECT FCAT_ID, FCAT_NAME, Sc_id FROM FoodCatagoryMaster ORDER BY FCAT_ID");
        }

        /// <summary>
        /// The insert leaves FCAT_ID out, so the database assigns it. FCAT_ID only matters for
        /// ACTION 2 and 3.
        /// </summary>
        public int FoodCatagoryMaster_IUD(int FCAT_ID, string FCAT_NAME, int Sc_id, int ACTION, IDbTransaction txn = null)
        {
            return ExecuteIUD(ACTION, txn,
                "INSERT INTO FoodCatagoryMaster (FCAT_NAME, Sc_id) VALUES (@FCAT_NAME, @Sc_id)",
                "UPDATE FoodCatagoryMaster SET FCAT_NAME = @FCAT_NAME, Sc_id = @Sc_id WHERE FCAT_ID = @FCAT_ID",
                "DELETE FROM FoodCatagoryMaster WHERE FCAT_ID = @FCAT_ID",
                "@FCAT_ID", FCAT_ID, "@FCAT_NAME", FCAT_NAME, "@Sc_id", Sc_id);
        }
    }
}
