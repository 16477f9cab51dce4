/*
 * Runs each scenario against a new SQLite file in the temp folder. The constructor builds that
 * file from schema.sqlite.sql, and Dispose deletes it. For each kind of record the tests check a
 * rolled-back save, then insert, read-back, update and delete through the object layer. Other
 * tests cover the consumption lookups and how MapData handles DBNull cells, an empty DataSet and a
 * missing id. The static data-service settings are rewritten by every test instance, which is why
 * tests run one at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Business.Common;
using Business.Object;
using Business.SqlServer;
using Microsoft.Data.Sqlite;
using Xunit;

// DataServiceBase's settings are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Business.Tests
{
    public class FoodRecordsTests : IDisposable
    {
        /// <summary>
        /// A new Guid for each instance; xUnit makes a new instance per test, so each test starts
        /// on an empty database.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public FoodRecordsTests()
        {
            // Overwrites the shared static settings, so any connection opened later in the test
            // goes to this test's file.
            DataServiceBase.Factory = SqliteFactory.Instance;
            DataServiceBase.ConnectionString = "Data Source=" + _path;
            using (SqliteConnection connection = new SqliteConnection(DataServiceBase.ConnectionString))
            {
                connection.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql")), connection).ExecuteNonQuery();
            }
        }

        // A save given a transaction writes in it, so its rollback takes the row away.
        private static void SaveRolledBack(Action<IDbTransaction> save)
        {
            using (SqliteConnection connection = new SqliteConnection(DataServiceBase.ConnectionString))
            {
                connection.Open();
                using (SqliteTransaction txn = connection.BeginTransaction())
                {
                    // The save is passed as a method group taking the transaction, so it writes on
                    // this connection inside the transaction.
                    save(txn);
                    // Rolled back inside the using block, before the connection closes, so the
                    // tests can check that no row remains.
                    txn.Rollback();
                }
            }
        }

        public void Dispose()
        {
            // Pooled SQLite connections can keep the file open, so the pools are cleared before
            // the file is deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(_path);
        }

        [Fact]
        public void Units_AreInsertedUpdatedAndDeleted()
        {
            // The rolled-back insert must leave no row, which Assert.Single checks after the real
            // insert.
            SaveRolledBack(new FoodUnitMaster { unit_name = "Litre", ACTION = 1 }.Save);
            new FoodUnitMaster { unit_name = "Kilogram", short_name = "kg", ACTION = 1 }.Save();
            FoodUnitMaster unit = Assert.Single(FoodUnitMasterCollection.GetAll());
            Assert.Equal("kg", FoodUnitMaster.GetID(unit.unit_id).short_name);

            unit.unit_name = "Gram";
            // ACTION 2 updates the row matched by unit_id, which came back from GetAll.
            unit.ACTION = 2;
            unit.Save();
            Assert.Equal("Gram", FoodUnitMaster.GetID(unit.unit_id).unit_name);

            unit.ACTION = 3;
            unit.Save();
            // ACTION 3 deleted the only row, so the list is empty.
            Assert.Empty(FoodUnitMasterCollection.GetAll());
        }

        [Fact]
        public void Categories_AreInsertedUpdatedAndDeleted()
        {
            SaveRolledBack(new FoodCatagoryMaster { FCAT_NAME = "Snacks", ACTION = 1 }.Save);
            new FoodCatagoryMaster { FCAT_NAME = "Lunch", Sc_id = 4, ACTION = 1 }.Save();
            FoodCatagoryMaster category = Assert.Single(FoodCatagoryMasterCollection.GetAll());
            // Sc_id 4 must round-trip through the insert and the lookup by id.
            Assert.Equal(4, FoodCatagoryMaster.GetByFoodCatagory_ID(category.FCAT_ID).Sc_id);

            category.FCAT_NAME = "Dinner";
            category.ACTION = 2;
            category.Save();
            Assert.Equal("Dinner", FoodCatagoryMaster.GetByFoodCatagory_ID(category.FCAT_ID).FCAT_NAME);

            category.ACTION = 3;
            category.Save();
            Assert.Empty(FoodCatagoryMasterCollection.GetAll());
        }

        [Fact]
        public void Items_AreInsertedUpdatedDeletedAndListedWithNames()
        {
            new FoodUnitMaster { unit_name = "Plate", short_name = "pl", ACTION = 1 }.Save();
            new FoodCatagoryMaster { FCAT_NAME = "Lunch", ACTION = 1 }.Save();
            // A fresh database holds just the one unit and one category, so index 0 is the row
            // just inserted.
            int unitId = FoodUnitMasterCollection.GetAll()[0].unit_id;
            int categoryId = FoodCatagoryMasterCollection.GetAll()[0].FCAT_ID;
            SaveRolledBack(new FoodItemMaster { ItemName = "Tea", ACTION = 1 }.Save);
            new FoodItemMaster { ItemName = "Rice", UnitId = unitId, FCAT_Id = categoryId, Price = 12.5, ACTION = 1 }.Save();
            FoodItemMaster item = Assert.Single(FoodItemMasterCollection.GetAll());
            Assert.Equal(12.5, FoodItemMaster.GetByFoodItem_ID(item.ItemID).Price);

            // Checks the joined listing: the item's category and unit names come through under
            // FCAT_NAME and unitname.
            DataRow named = Assert.Single(FoodItemMaster.GetAll_WithName().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Lunch", named["FCAT_NAME"]);
            Assert.Equal("Plate", named["unitname"]);

            item.Price = 15;
            item.ACTION = 2;
            item.Save();
            // Price was set to the whole number 15, and the read-back must return 15.
            Assert.Equal(15, FoodItemMaster.GetByFoodItem_ID(item.ItemID).Price);

            item.ACTION = 3;
            item.Save();
            Assert.Empty(FoodItemMasterCollection.GetAll());
        }

        [Fact]
        public void ConsumptionEntries_AreInsertedUpdatedAndDeleted()
        {
            SaveRolledBack(new FoodConsumptionMaster { CoupanNo = "C-0", Action = 1 }.Save);
            new FoodConsumptionMaster { CoupanNo = "C-1", Item_id = 7, Qty = 2.5, Action = 1 }.Save();
            // Expects id 1, so the rolled-back insert before it must not have used up an id in the
            // table.
            FoodConsumptionMaster entry = FoodConsumptionMaster.FoodConsumptionMaster_GetID(1);
            Assert.Equal("C-1", entry.CoupanNo);
            Assert.Equal(2.5, entry.Qty);

            entry.Qty = 3;
            entry.Action = 2;
            entry.Save();
            Assert.Equal(3, FoodConsumptionMaster.FoodConsumptionMaster_GetID(1).Qty);

            entry.Action = 3;
            entry.Save();
            // Looking up the deleted id gives an object whose FC_ID is 0, the default rather than
            // Constants.NullInt.
            Assert.Equal(0, FoodConsumptionMaster.FoodConsumptionMaster_GetID(1).FC_ID);
        }

        [Fact]
        public void ConsumptionLookUps_ListItemsCouponsAndTheUnitOfAnItem()
        {
            new FoodUnitMaster { unit_name = "Cup", short_name = "cp", ACTION = 1 }.Save();
            // UnitId 1 relies on the fresh database giving the first unit id 1.
            new FoodItemMaster { ItemName = "Tea", UnitId = 1, ACTION = 1 }.Save();
            new FoodConsumptionMaster { CoupanNo = "B", Item_id = 1, Qty = 1, Action = 1 }.Save();
            new FoodConsumptionMaster { CoupanNo = "A", Item_id = 1, Qty = 2, Action = 1 }.Save();
            // Coupon B is saved twice and A once. The lookup must return A, B: each once, sorted.
            new FoodConsumptionMaster { CoupanNo = "B", Item_id = 1, Qty = 1, Action = 1 }.Save();
            FoodConsumptionMaster lookUps = new FoodConsumptionMaster();

            DataRow item = Assert.Single(lookUps.GetITEMwithID().Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Tea", item["ItemName"]);
            Assert.Equal(new object[] { "A", "B" }, lookUps.GetCoupanID().Tables[0].Rows.Cast<DataRow>().Select(r => r["CoupanNo"]));
            FoodUnitMaster unit = new FoodUnitMaster();
            // MapData returns true when the joined row filled the unit.
            Assert.True(unit.MapData(lookUps.GetUnitByItemID(1)));
            Assert.Equal("cp", unit.short_name);
        }

        [Fact]
        public void MapData_OfDBNullCells_GivesTheConstants()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "ItemID", "ItemName", "UnitId", "FCAT_Id", "Price" })
            {
                table.Columns.Add(column);
            }
            // A single row of DBNull in every column. The columns are added without a type, so
            // they hold strings.
            table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            FoodItemMaster item = new FoodItemMaster();

            Assert.True(item.MapData(table));
            // DBNull maps to the per-type constants, not to the types' defaults.
            Assert.Equal(Constants.NullInt, item.ItemID);
            Assert.Equal(Constants.NullString, item.ItemName);
            Assert.Equal(Constants.NullDouble, item.Price);
        }

        [Fact]
        public void LookUpOfAMissingId_LeavesTheObjectEmpty()
        {
            // An empty DataSet has no table to read, and MapData returns false.
            Assert.False(new FoodUnitMaster().MapData(new DataSet()));
            FoodCatagoryMaster category = FoodCatagoryMaster.GetByFoodCatagory_ID(99);
            // A missing id leaves FCAT_ID at 0 and FCAT_NAME at null, unlike a DBNull cell, which
            // gives the constants.
            Assert.Equal(0, category.FCAT_ID);
            Assert.Null(category.FCAT_NAME);
        }

    }
}
