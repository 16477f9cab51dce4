/*
 * Builds a list of every food item by passing the data service's full result to the inherited
 * MapObjects, which clears the list and maps each row.
 */
using System;
using Business;
using Business.SqlServer;
namespace Business.Object
{
    public class FoodItemMasterCollection : BusinessBaseCollection<FoodItemMaster>
    {
        public static FoodItemMasterCollection GetAll()
        {
            FoodItemMasterCollection results = new FoodItemMasterCollection();
            results.MapObjects(new FoodItemMasterDataService().FoodItem_GetAll());
            return results;
        }
         
    }
}
