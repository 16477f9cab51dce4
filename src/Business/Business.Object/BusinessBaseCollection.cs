/*
 * Turns ADO.NET rows into a list of business objects: each row becomes a new T that maps its own
 * columns, and the list is cleared first so a load replaces its earlier contents.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Business.Object
{
    public abstract class BusinessBaseCollection<T> : List<T> where T : BusinessBaseObject, new()
    {
        public bool MapObjects(DataSet ds)
        {
            // Only the first table and the first relation are used; a null or table-less DataSet
            // returns false and leaves the list untouched.
            return ds != null && ds.Tables.Count > 0 ? ds.Relations.Count > 0 ? MapObjects(ds.Tables[0], ds.Relations[0]) : MapObjects(ds.Tables[0]) : false;
        }

        public bool MapObjects(DataTable dt, DataRelation dr)
        {
            this.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                T business = new T();
                business.MapData(dt.Rows[i], dr);
                this.Add(business);
            }
            return true;
        }
        
        public bool MapObjects(DataTable dt)
        {
            this.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                T business = new T();
                business.MapData(dt.Rows[i]);
                this.Add(business);
            }
            return true;
        }
    }
}
