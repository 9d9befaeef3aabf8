/*
 * Declares a string sentinel for marking values to be ignored, plus two attributes that carry type
 * information for other code to read through reflection. SiCGuiModelAttribute stores either a Type
 * or a type name, plus an optional parameter, and leaves it to its reader to interpret them.
 * SiCDefaultValueFactoryAttribute extends DefaultValueAttribute so that reading Value turns a type
 * and a string into a default object. It caches the resolved Type, and then its TypeConverter, in
 * the base value so that later reads take the shortest branch.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace VelleVan.Consts
{
    #region SiSStringTemplates

    /// <summary>
    /// SiSStringTemplates
    /// </summary>
    public class SiSStringTemplates
    {
        public string ignore;

        public SiSStringTemplates()
        {
            ignore = SiSStringTemplates.GetIgnore();
        }

        public static bool IsIgnore(string str)
        {
            // Uses string equality, so a null argument returns false and the comparison is ordinal
            // and case-sensitive.
            return (GetIgnore() == str);
        }

        public static string GetIgnore()
        {
            return "##ignore##";
        }
    }

    #endregion // SiSStringTemplates


    #region SiCGuiModelAttribute

    /// <summary>
    /// AllowMultiple is false, so one member carries at most one of these attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                 AttributeTargets.Struct |
                 AttributeTargets.Property |
                 AttributeTargets.Field |
                 AttributeTargets.Interface, AllowMultiple = false)]
    public class SiCGuiModelAttribute : Attribute
    {
        public SiCGuiModelAttribute(Type type, object parameter)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            _typeOrName = type;
            _parameter = parameter;
        }

        public SiCGuiModelAttribute(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            _typeOrName = type;
        }

        public SiCGuiModelAttribute(string typeName, object parameter)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }
            _typeOrName = typeName;
            _parameter = parameter;
        }

        public SiCGuiModelAttribute(string typeName)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }
            _typeOrName = typeName;
        }

        /// <summary>
        /// Holds a Type or a string, depending on which constructor ran, so readers must test which
        /// one it is before using it.
        /// </summary>
        public virtual object TypeOrName
        {
            get { return _typeOrName; }
        }
        /// <summary>
        /// Stays null when one of the single-argument constructors was used.
        /// </summary>
        public virtual object Parameter
        {
            get { return _parameter; }
        }

        private object _typeOrName;
        private object _parameter;
    }

    #endregion // SiCGuiModelAttribute


    #region DefaultValueFactoryAttribute

    public class SiCDefaultValueFactoryAttribute : DefaultValueAttribute
    {
        private string _value;

        /// <summary>
        /// base(type) stores the Type itself as the base value, and the null check runs only after
        /// the base constructor has finished.
        /// </summary>
        public SiCDefaultValueFactoryAttribute(Type type, string value) : base(type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            _value = value;
        }

        public SiCDefaultValueFactoryAttribute(string typeName, string value) : base(typeName)
        {
            if (typeName == null)
            {
                throw new ArgumentNullException("typeName");
            }
            _value = value;
        }

        /// <summary>
        /// Example: with typeof(int) and "5", the first read finds a Type, caches Int32Converter
        /// and returns 5. Later reads hit the TypeConverter branch and convert "5" again.
        /// </summary>
        public override object Value
        {
            get
            {
                object baseVal = base.Value;
                if (typeof(TypeConverter).IsAssignableFrom(baseVal.GetType()))
                {
                    TypeConverter tc = (TypeConverter)baseVal;
                    return tc.ConvertFromInvariantString(_value);
                }
                else
                {
                    Type type;
                    // Convert string value to Type. The Type model version of base.Value
                    if (typeof(Type).IsAssignableFrom(baseVal.GetType()))
                    {
                        type = (Type)baseVal;
                    }
                    else
                    {
                        // The true argument makes an unresolvable name throw instead of returning
                        // null.
                        type = Type.GetType((string)baseVal, true);
                        // Cash Type model version of base.Value
                        SetValue(type);
                    }

                    if (_value != null)
                    {
                        // Cash TypeConverter model version of base.Value
                        TypeConverter tc = TypeDescriptor.GetConverter(type);
                        SetValue(tc);
                        return tc.ConvertFromInvariantString(_value);
                    }
                    else
                    {
                        // With no string value, the type's parameterless constructor builds a new
                        // object on every read, because this path caches no converter.
                        return Activator.CreateInstance(type);
                    }
                }
            }
        }
    }
    #endregion // DefaultValueFactoryAttribute
}//ns
