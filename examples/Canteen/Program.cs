/*
 * Points the shared data-service settings at a SQLite file, which is canteen.db unless a path is
 * given as the first argument. When the file does not exist yet it runs schema.sqlite.sql on it.
 * It then saves one unit, one category, two items and three consumption entries, reading back the
 * new ids between steps. Finally it prints the items with their category and unit names, the
 * distinct coupon numbers, and the unit of the second item.
 */
using System;
using System.Data;
using System.IO;
using Business.Object;
using Business.SqlServer;
using Microsoft.Data.Sqlite;

namespace Canteen
{
    // A calling program of the library, on the SQLite stand-in: canteen.db, or the path given as the first argument.
    public class Program
    {
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "canteen.db";
            // Checked before anything opens a connection, because opening a SQLite connection
            // creates a missing file, and the file would then seem to exist.
            bool isNew = !File.Exists(path);
            // Both settings are static and shared by every data service, so they must be set
            // before the first Save or GetAll.
            DataServiceBase.Factory = SqliteFactory.Instance;
            DataServiceBase.ConnectionString = "Data Source=" + path;
            if (isNew)
            {
                using (SqliteConnection connection = new SqliteConnection(DataServiceBase.ConnectionString))
                {
                    connection.Open();
                    new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql")), connection).ExecuteNonQuery();
                }
            }

            // ACTION 1 selects the insert statement. The id is left for the database to assign, so
            // it is read back from the collections below.
            new FoodUnitMaster { unit_name = "Plate", short_name = "pl", ACTION = 1 }.Save();
            new FoodCatagoryMaster { FCAT_NAME = "Lunch", ACTION = 1 }.Save();
            FoodUnitMasterCollection units = FoodUnitMasterCollection.GetAll();
            FoodCatagoryMasterCollection categories = FoodCatagoryMasterCollection.GetAll();
            // Takes the last entry of each list as the row just inserted. Against an existing file
            // a rerun adds another unit and category and uses those.
            int unitId = units[units.Count - 1].unit_id;
            int categoryId = categories[categories.Count - 1].FCAT_ID;

            new FoodItemMaster { ItemName = "Rice", UnitId = unitId, FCAT_Id = categoryId, Price = 40, ACTION = 1 }.Save();
            new FoodItemMaster { ItemName = "Dal", UnitId = unitId, FCAT_Id = categoryId, Price = 25.5, ACTION = 1 }.Save();
            FoodItemMasterCollection items = FoodItemMasterCollection.GetAll();
            // Rice was saved before Dal, so with ids rising in insert order Rice is second to last
            // and Dal is last.
            int riceId = items[items.Count - 2].ItemID;
            int dalId = items[items.Count - 1].ItemID;

            new FoodConsumptionMaster { CoupanNo = "C-101", Item_id = riceId, Qty = 1, Action = 1 }.Save();
            // Two entries share coupon C-101, so the coupon list below prints it once, then C-102.
            new FoodConsumptionMaster { CoupanNo = "C-101", Item_id = dalId, Qty = 0.5, Action = 1 }.Save();
            new FoodConsumptionMaster { CoupanNo = "C-102", Item_id = riceId, Qty = 2, Action = 1 }.Save();

            Console.WriteLine("Items:");
            foreach (DataRow row in FoodItemMaster.GetAll_WithName().Tables[0].Rows)
            {
                Console.WriteLine("  {0} {1}, {2}, per {3}: {4}", row["ItemID"], row["ItemName"], row["FCAT_NAME"], row["unitname"], row["Price"]);
            }

            FoodConsumptionMaster consumption = new FoodConsumptionMaster();
            Console.WriteLine("Coupons:");
            foreach (DataRow row in consumption.GetCoupanID().Tables[0].Rows)
            {
                Console.WriteLine("  " + row["CoupanNo"]);
            }

            FoodUnitMaster unit = new FoodUnitMaster();
            // GetUnitByItemID joins the item to its unit, and MapData copies that row's unitid,
            // unitname and shortname into the unit object.
            unit.MapData(consumption.GetUnitByItemID(dalId));
            Console.WriteLine("Unit of item {0}: {1} ({2})", dalId, unit.unit_name, unit.short_name);
        }
    }
}
