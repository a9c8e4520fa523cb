/*
 * Builds a list of field-name and value pairs, each with flags for Unicode handling and
 * blank-to-null, inside a typed CollectionBase, and clsAddUpdateData carries one such list.
 * Entries are added directly or built from a name and a value. Removal by name goes through
 * Common.PRIDALINCompareString and drops only the first entry that compares equal.
 */
using System;
using System.Collections.Generic;

namespace TelreTor
{
    [Serializable]
    public class clsColumnData
    {
        private string fieldName;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        private object value;

        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public bool isUnicode = false;
        public bool nullifBlank = false;
    }
    public class ColumnDataCollection : System.Collections.CollectionBase
    {
        public clsColumnData this[int index]
        {
            get
            {
                return (clsColumnData)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public void Add(clsColumnData data)
        {
            // Adding through InnerList skips the CollectionBase hooks that run when the indexer
            // goes through List.
            InnerList.Add(data);
        }

        public void Add(string fieldName, object value)
        {
            // A two-argument call binds here rather than to the overload with optional parameters,
            // because C# prefers the candidate that needs no defaulted arguments. Either way both
            // flags end up false.
            Add(fieldName, value, false, false);
        }

        public void Add(string fieldName, object value, bool boolIsUnicode = false, bool nullifblank = false)
        {
            clsColumnData c = new clsColumnData();
            c.FieldName = fieldName;
            c.Value = value;
            c.nullifBlank = nullifblank;
            c.isUnicode = boolIsUnicode;
            Add(c);
        }

        public void Remove(clsColumnData data)
        {
            InnerList.Remove(data);
        }

        /// <summary>
        /// Stops after the first entry whose name compares equal, so any later duplicates stay in
        /// the list. With no match the list is unchanged.
        /// </summary>
        public void Remove(string fieldName)
        {
            for (int i = 0; i < this.InnerList.Count; i++)
            {
                clsColumnData data = (clsColumnData)InnerList[i];
                if(Common.PRIDALINCompareString(data.FieldName,fieldName)==PRIDALINCompareStringResult.PRIDALINCompareEqual)
                {
                    this.Remove(data);
                    return;
                }
            }
        }
    }

    public class clsAddUpdateData
    {
        private ColumnDataCollection columnDataCollection;

        public ColumnDataCollection ColumnDataCollection
        {
            get { return columnDataCollection; }
            set { columnDataCollection = value; }
        }
    }
}
