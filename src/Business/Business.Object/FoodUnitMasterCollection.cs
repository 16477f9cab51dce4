/*
 * Loads every food unit into a new list, one FoodUnitMaster per row, through the inherited
 * MapObjects.
 */
using System;
using Business;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodUnitMasterCollection : BusinessBaseCollection<FoodUnitMaster>
    {
        public static FoodUnitMasterCollection GetAll()
        {
            FoodUnitMasterCollection results = new FoodUnitMasterCollection();
            results.MapObjects(new FoodUnitMasterService().FoodUnit_Getall());
            return results;
        }
    }
}
