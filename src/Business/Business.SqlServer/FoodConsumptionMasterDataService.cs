/*
 * Holds the SQL for FoodConsumptionMaster entries, which link a coupon number to an item and a
 * quantity. Beside the id lookup, the full list and the insert/update/delete entry point, it
 * offers three lookups: an item list taken from FoodItemMaster, the distinct coupon numbers, and
 * an item's unit found through a join.
 */
using System;
using System.Data;

namespace Business.SqlServer
{
    public class FoodConsumptionMasterDataService : DataServiceBase
    {
        public DataSet FoodConsumption_GetByFC_ID(int FC_ID)
        {
            return ExecuteDataSet("SELECT FC_ID, CoupanNo, Item_id, Quantity FROM FoodConsumptionMaster WHERE FC_ID = @FC_ID", "@FC_ID", FC_ID);
        }

        public DataSet FoodConsumption_GetAll()
        {
            return ExecuteDataSet("SELECT FC_ID, CoupanNo, Item_id, Quantity FROM FoodConsumptionMaster ORDER BY FC_ID");
        }

        /// <summary>
        /// The column is Quantity, and callers pass the object's Qty. FC_ID is ignored on insert,
        /// where the database assigns it.
        /// </summary>
        public int FoodConsumptionMaster_IUD(int FC_ID, string CoupanNo, int Item_id, double Quantity, int Action, IDbTransaction txn = null)
        {
            return ExecuteIUD(Action, txn,
                "INSERT INTO FoodConsumptionMaster (CoupanNo, Item_id, Quantity) VALUES (@CoupanNo, @Item_id, @Quantity)",
                "UPDATE FoodConsumptionMaster SET CoupanNo = @CoupanNo, Item_id = @Item_id, Quantity = @Quantity WHERE FC_ID = @FC_ID",
                "DELETE FROM FoodConsumptionMaster WHERE FC_ID = @FC_ID",
                "@FC_ID", FC_ID, "@CoupanNo", CoupanNo, "@Item_id", Item_id, "@Quantity", Quantity);
        }

        /// <summary>
        /// Reads FoodItemMaster rather than consumption rows, giving just id and name for each item
        /// in id order.
        /// </summary>
        public DataSet FoodConsumption_GetItemwithid()
        {
            return ExecuteDataSet("SELECT ItemID, ItemName FROM FoodItemMaster ORDER BY ItemID");
        }

        public DataSet FoodConsumption_GetCoupanID()
        {
            // Each coupon appears once, sorted: entries B, A, B give A, B.
            return ExecuteDataSet("SELECT DISTINCT CoupanNo FROM FoodConsumptionMaster ORDER BY CoupanNo");
        }

        public DataSet FoodConsumption_GetUnitbyItem(int Item_ID)
        {
            // Gives no row if the item does not exist or its UnitId matches no unit.
            return ExecuteDataSet("SELECT u.unitid, u.unitname, u.shortname FROM FoodUnitMaster u"
                + " INNER JOIN FoodItemMaster i ON i.UnitId = u.unitid WHERE i.ItemID = @ItemID", "@ItemID", Item_ID);
        }
    }
}
