/*
 * Represents one food unit with a full name and a short name. The static GetID lookup fills a new
 * instance through MapData, and Save sends the properties plus ACTION to FoodUnitMasterService.
 */
using System;
using System.Data;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodUnitMaster : BusinessBaseObject
    {
        private int _unit_id;
        private string _unit_name;
        private string _short_name;
        private int _ACTION;
        public int unit_id
        {
            get { return _unit_id; }
            set { _unit_id = value; }
        }

        public string unit_name
        {
            get {return _unit_name;}
            set { _unit_name = value; }
        }

        public string short_name
        {
            get { return _short_name; }
            set {  _short_name= value; }
        }
        public int ACTION
        {
            get { return _ACTION; }
            set { _ACTION = value; }
        }


        public static FoodUnitMaster GetID(int unit_id)
        {
            FoodUnitMaster result = new FoodUnitMaster();
            // The MapData result is ignored, so a failed lookup is not reported to the caller.
            result.MapData(new FoodUnitMasterService().FoodUnit_GetbyID(unit_id));
            return result;

        }
        public override bool MapData(System.Data.DataRow row)
        {
            // The column names have no underscores: unitid, unitname and shortname feed unit_id,
            // unit_name and short_name. A missing column throws from the row indexer.
            unit_id = GetInt(row, "unitid");
            unit_name = GetString(row, "unitname");
            short_name = GetString(row, "shortname");
            return base.MapData(row);
        }
        public void Save()
        {
            Save(null);
        }
        public void Save(System.Data.IDbTransaction txn)

        {
            new FoodUnitMasterService().unitmaster_IUD(unit_id, unit_name, short_name, ACTION, txn);

        }

    }
}
