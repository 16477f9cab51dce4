/*
 * Represents one food item with its unit, category and price. The static lookup fills a new
 * instance from the data service via MapData, and GetAll_WithName returns the service's DataSet
 * unchanged. Save sends every property, including ACTION, back through the service.
 */
using System;
using System.Data;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodItemMaster : BusinessBaseObject
    {
        private int _ItemID;
        private string _ItemName;
        private int _UnitId;
        private int _FCAT_Id;
        private double _Price;
        private int _ACTION;
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID=value; }
        }

        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        public int UnitId
        {
            get { return _UnitId; }
            set { _UnitId = value; }
        }
        public int FCAT_Id
        {
            get { return _FCAT_Id; }
            set { _FCAT_Id = value; }
        }
         public double Price
        {
             get { return _Price; }
             set { _Price = value; }
        }

        public int ACTION
        {
            get { return _ACTION; }
            set { _ACTION = value; }
        }

        public static FoodItemMaster GetByFoodItem_ID(int Item_ID)
        {
            FoodItemMaster result = new FoodItemMaster();
            // The bool from MapData is discarded. If the base DataSet or DataTable overload finds
            // no row, the returned item keeps default values such as ItemID 0.
            result.MapData(new FoodItemMasterDataService().FoodItemMaster_GetByItem_ID(Item_ID));
            return result;
        }

         public override bool MapData(System.Data.DataRow row)
        {
            ItemID = GetInt(row, "ItemID");
            ItemName = GetString(row, "ItemName");
            UnitId = GetInt(row, "UnitId");
            FCAT_Id = GetInt(row, "FCAT_Id");
            // A DBNull price becomes Constants.NullDouble. ACTION is not mapped and keeps whatever
            // value the caller set.
            Price = GetDouble(row, "Price");
            return base.MapData(row);
        }

         public static DataSet GetAll_WithName()
        {
            return new FoodItemMasterDataService().FoodItemWithName_GetAll();
            
        }
               
        public void Save()
        {
            // Passes a null transaction, which leaves its handling to the data service.
            Save(null);
        }
        public void Save(System.Data.IDbTransaction txn)

        {
            new FoodItemMasterDataService().FoodItemMaster_IUD(ItemID, ItemName, UnitId, FCAT_Id, Price, ACTION, txn);

        }
    }
}
