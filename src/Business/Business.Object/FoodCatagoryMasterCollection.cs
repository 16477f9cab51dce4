/*
 * Loads every food category into a new list, one FoodCatagoryMaster per row, by passing the data
 * service result to the inherited MapObjects.
 */
using System;

using Business;
using Business.SqlServer;

namespace Business.Object
{
    public class FoodCatagoryMasterCollection : BusinessBaseCollection<FoodCatagoryMaster>
    {
        public static FoodCatagoryMasterCollection GetAll()
        {
            FoodCatagoryMasterCollection result = new FoodCatagoryMasterCollection();
            result.MapObjects(new FoodCatagoryMasterDataService().FoodCatagory_GetAll());
            return result;
        }
    }
}
