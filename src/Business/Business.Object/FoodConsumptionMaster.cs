/*
 * Represents one food consumption entry that links a coupon number to an item and a quantity. The
 * static lookup fills a new instance through MapData, and Save forwards the properties plus Action
 * to the data service. Three instance helpers return raw DataSets from the same service without
 * using any instance state.
 */
using System;
using System.Data;
using Business;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodConsumptionMaster:BusinessBaseObject
    {
        private int _FC_ID;
        private string _COUPANNO;
        private int _Item_id;
        private Double _Quantity;
        private int _Action;


        public int FC_ID
        {
           get { return _FC_ID; }
           set { _FC_ID = value; }
        }
         public string CoupanNo
        {
           get { return _COUPANNO; }
           set { _COUPANNO = value; }
        }
         public int Item_id
        {
           get { return _Item_id; }
           set { _Item_id = value; }
        }
         public double Qty
        {
           get { return _Quantity; }
           set { _Quantity = value; }
        }

         public int Action
        {
           get { return _Action; }
           set { _Action = value; }
        }


        public static FoodConsumptionMaster FoodConsumptionMaster_GetID(int FC_ID)
        {
            FoodConsumptionMaster result = new FoodConsumptionMaster();
             
            // The bool from MapData is discarded, so a lookup that matches nothing is not reported
            // and may return an object left at its defaults.
            result.MapData(new FoodConsumptionMasterDataService().FoodConsumption_GetByFC_ID(FC_ID));
            return result;
        }
        public override bool MapData(System.Data.DataRow row)
        {
            FC_ID = GetInt(row, "FC_ID");
            CoupanNo = GetString(row, "CoupanNo");
            Item_id = GetInt(row, "Item_id");
            // The Qty property is filled from the column named Quantity, not Qty.
            Qty = GetDouble(row, "Quantity");
            
            return base.MapData(row);
        }
        public void Save()
        {
            Save(null);
        }
        public void Save(IDbTransaction txn)

        {
            // MapData never sets Action, so it must be assigned before saving. The parameterless
            // Save passes a null transaction here.
            new FoodConsumptionMasterDataService().FoodConsumptionMaster_IUD(FC_ID,CoupanNo,Item_id,Qty,Action, txn);

        }

        /// <summary>
        /// Each helper creates a fresh service per call and returns its DataSet unchanged.
        /// </summary>
        public DataSet GetITEMwithID()
        {
            return new FoodConsumptionMasterDataService().FoodConsumption_GetItemwithid();
        }
        public DataSet GetCoupanID()
        {
            return new FoodConsumptionMasterDataService().FoodConsumption_GetCoupanID();
        }
        public DataSet GetUnitByItemID(int Item_ID)
        {
            return new FoodConsumptionMasterDataService().FoodConsumption_GetUnitbyItem(Item_ID);
        }
        

    }
}
