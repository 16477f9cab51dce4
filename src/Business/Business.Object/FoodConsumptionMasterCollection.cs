/*
 * Loads all food consumption rows into a new list through the inherited MapObjects. The class has
 * no access modifier, so it is internal to its assembly.
 */
using System;

using Business;
using Business.SqlServer;

namespace Business.Object
{
    class FoodConsumptionMasterCollection : BusinessBaseCollection<FoodConsumptionMaster>
    {
        public static FoodConsumptionMasterCollection getAll()
        {
            FoodConsumptionMasterCollection result = new FoodConsumptionMasterCollection();
            result.MapObjects(new FoodConsumptionMasterDataService().FoodConsumption_GetAll());
            return result;
        }
    }
}
