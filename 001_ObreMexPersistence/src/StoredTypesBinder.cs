using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ObreMex.Persistence
{
    /// <summary>
    /// Binds only the types that a stored value of the given type is made of, so a region file
    /// that was replaced can't make the formatter build any other object.
    /// </summary>
    internal class StoredTypesBinder : SerializationBinder
    {
        private readonly HashSet<Type> storedTypes = new HashSet<Type>();

        public StoredTypesBinder(Type valueType)
        {
            AddType(valueType);
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            var type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !storedTypes.Contains(type))
                throw new SerializationException("Type not stored in a region: " + typeName);
            return type;
        }

        private void AddType(Type type)
        {
            if (!storedTypes.Add(type)) return;
            if (type.HasElementType) AddType(type.GetElementType());
            if (type.IsGenericType)
                foreach (var argument in type.GetGenericArguments())
                    AddType(argument);

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                // A dictionary stores its pairs and its key's default comparer instead of its fields,
                // the comparer under the type that the comparer itself gives for that.
                var arguments = type.GetGenericArguments();
                AddType(typeof(KeyValuePair<,>).MakeGenericType(arguments).MakeArrayType());
                var comparer = typeof(EqualityComparer<>).MakeGenericType(arguments[0]).GetProperty("Default").GetValue(null);
                var comparerInfo = new SerializationInfo(comparer.GetType(), new FormatterConverter());
                if (comparer is ISerializable serializableComparer)
                    serializableComparer.GetObjectData(comparerInfo, new StreamingContext());
                AddType(comparerInfo.ObjectType);
            }
            else if (!typeof(ISerializable).IsAssignableFrom(type))
                for (var declaringType = type; declaringType != null; declaringType = declaringType.BaseType)
                    foreach (var field in declaringType.GetFields(BindingFlags.Instance | BindingFlags.Public |
                                                                  BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsNotSerialized) AddType(field.FieldType);
        }
    }
}
