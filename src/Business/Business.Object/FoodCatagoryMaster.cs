/*
 * Holds one food category row and moves it between the database and callers. The static lookup
 * builds an instance and fills it through MapData, while Save sends the current properties,
 * including ACTION, to the data service.
 */
using System;
using System.Data;
using Business;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodCatagoryMaster:BusinessBaseObject
    {
        private int _FCAT_ID;
        private string _FCAT_NAME;
        private int _Sc_id;
        private int _ACTION;


        public int FCAT_ID
        {
            get { return _FCAT_ID; }
            set { _FCAT_ID = value; }
        }
        public string FCAT_NAME
        {
            get { return _FCAT_NAME; }
            set { _FCAT_NAME = value; }
        }

         public int Sc_id
        {
            get { return _Sc_id; }
            set { _Sc_id = value; }
        }
 
         public int ACTION
        {
            get { return _ACTION; }
            set { _ACTION = value; }
        }


        public static FoodCatagoryMaster GetByFoodCatagory_ID(int FCAT_ID)
        {
            FoodCatagoryMaster result = new FoodCatagoryMaster();

            // The MapData result is ignored. When the base DataSet or DataTable overload finds no
            // row, the caller gets an instance left at its default values.
            result.MapData(new FoodCatagoryMasterDataService().FoodCatagory_GetByFCAT_ID(FCAT_ID));
            return result;
        }
        /// <summary>
        /// ACTION is not read from the row, so callers set it before calling Save.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            FCAT_ID = GetInt(row, "FCAT_ID");
            FCAT_NAME = GetString(row, "FCAT_NAME");
            Sc_id = GetInt(row, "Sc_id");
            
            return base.MapData(row);
        }
        public void Save()
        {
            Save(null);
        }
        public void Save(IDbTransaction txn)

        {
            new FoodCatagoryMasterDataService().FoodCatagoryMaster_IUD(FCAT_ID, FCAT_NAME, Sc_id, ACTION, txn);

        }
    }
}
