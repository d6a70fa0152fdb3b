using System.Collections;
using System.Collections.Generic;

namespace FEAPI.Common
{
    /// <summary>One field of a message: its id, its name from the definition file, and its values (several for depth).</summary>
    public class Field : IEnumerable
    {
        public int fieldID;
        public string fieldName;
        private readonly ArrayList values = new ArrayList();

        public Field(int id, string name)
        {
            fieldID = id;
            fieldName = name;
        }

        public void Add(object value)
        {
            values.Add(value);
        }

        public object GetFirstElement()
        {
            return values.Count > 0 ? values[0] : null;
        }

        public IEnumerator GetEnumerator()
        {
            return values.GetEnumerator();
        }

        public override string ToString()
        {
            return fieldID + "=" + string.Join(";", values.ToArray());
        }
    }

    /// <summary>A message from the market data server: its fields, in the order they came.</summary>
    public class MDSMsg : IEnumerable
    {
        private readonly List<Field> fields = new List<Field>();

        public void Add(Field field)
        {
            fields.Add(field);
        }

        /// <summary>The field with this id, or null.</summary>
        public Field getField(int id)
        {
            return fields.Find(f => f.fieldID == id);
        }

        /// <summary>The field with this name, or null.</summary>
        public Field getField(string name)
        {
            return fields.Find(f => f.fieldName == name);
        }

        public int no_of_Fields()
        {
            return fields.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return fields.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Join("|", fields.ConvertAll(f => f.ToString()).ToArray());
        }
    }
}
