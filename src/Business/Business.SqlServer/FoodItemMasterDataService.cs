/*
 * Holds the SQL for FoodItemMaster: a lookup by ItemID, all items in id order, a listing that adds
 * category and unit names, and the insert/update/delete entry point. Items refer to units and
 * categories only by UnitId and FCAT_Id.
 */
using System;
using System.Data;

namespace Business.SqlServer
{
    public class FoodItemMasterDataService : DataServiceBase
    {
        public DataSet FoodItemMaster_GetByItem_ID(int Item_ID)
        {
            return ExecuteDataSet("SELECT ItemID, ItemName, UnitId, FCAT_Id, Price FROM FoodItemMaster WHERE ItemID = @ItemID", "@ItemID", Item_ID);
        }

        public DataSet FoodItem_GetAll()
        {
            return ExecuteDataSet("SELECT ItemID, ItemName, UnitId, FCAT_Id, Price FROM FoodItemMaster ORDER BY ItemID");
        }

        public DataSet FoodItemWithName_GetAll()
        {
            // LEFT JOINs keep an item whose category or unit is missing, with NULL in FCAT_NAME or
            // unitname. The unit name column keeps its table name, unitname.
            return ExecuteDataSet("SELECT i.ItemID, i.ItemName, i.UnitId, i.FCAT_Id, i.Price, c.FCAT_NAME, u.unitname FROM FoodItemMaster i"
                + " LEFT JOIN FoodCatagoryMaster c ON c.FCAT_ID = i.FCAT_Id LEFT JOIN FoodUnitMaster u ON u.unitid = i.UnitId ORDER BY i.ItemID");
        }

        /// <summary>
        /// Price goes in as a double, for example 25.5. ItemID is used only to find the row for
        /// update and delete.
        /// </summary>
        public int FoodItemMaster_IUD(int ItemID, string ItemName, int UnitId, int FCAT_Id, double Price, int ACTION, IDbTransaction txn = null)
        {
            return ExecuteIUD(ACTION, txn,
                "INSERT INTO FoodItemMaster (ItemName, UnitId, FCAT_Id, Price) VALUES (@ItemName, @UnitId, @FCAT_Id, @Price)",
                "UPDATE FoodItemMaster SET ItemName = @ItemName, UnitId = @UnitId, FCAT_Id = @FCAT_Id, Price = @Price WHERE ItemID = @ItemID",
                "DELETE FROM FoodItemMaster WHERE ItemID = @ItemID",
                "@ItemID", ItemID, "@ItemName", ItemName, "@UnitId", UnitId, "@FCAT_Id", FCAT_Id, "@Price", Price);
        }
    }
}
