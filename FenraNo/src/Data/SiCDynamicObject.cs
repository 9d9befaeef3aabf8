using System;
using System.Collections.Generic;
using System.Reflection;

namespace FenraNo.Data
{
    /// <summary>
    /// Merges data objects into a dictionary of their public properties and fields.
    /// </summary>
    public class SiCDynamicObject : SiIDataMerger
    {
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

        public object Data
        {
            get { return _data; }
        }

        /// <summary>Gives the data every public property and field of the type, with its default value.</summary>
        public void Initialize(Type sourceDataType)
        {
            foreach (MemberInfo member in sourceDataType.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = member is PropertyInfo ? ((PropertyInfo)member).PropertyType
                    : member is FieldInfo ? ((FieldInfo)member).FieldType : null;
                if (type != null && !_data.ContainsKey(member.Name))
                    _data[member.Name] = type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }

        /// <summary>Takes the values of the source's public properties and fields; properties the
        /// source lacks keep theirs.</summary>
        public void Update(object sourceData)
        {
            if (sourceData == null)
                return;
            Type type = sourceData.GetType();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                    _data[property.Name] = property.GetValue(sourceData, null);
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                _data[field.Name] = field.GetValue(sourceData);
        }
    }
}
