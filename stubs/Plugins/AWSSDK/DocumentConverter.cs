// Stand-in for AWS SDK for Unity (DynamoDB object persistence): converts objects to stored items and
// back, by their public properties (named by their DynamoDB attributes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Amazon.DynamoDBv2.Model;

namespace Amazon.DynamoDBv2.DataModel
{
	internal static class DocumentConverter
	{
		internal static string TableNameOf(Type type)
		{
			var table = type.GetCustomAttribute<DynamoDBTableAttribute>();
			return table != null ? table.TableName : type.Name;
		}

		internal static PropertyInfo HashKeyPropertyOf(Type type)
		{
			foreach (PropertyInfo property in MappedProperties(type))
			{
				if (property.GetCustomAttribute<DynamoDBHashKeyAttribute>() != null)
					return property;
			}
			return null;
		}

		internal static Dictionary<string, AttributeValue> ToDocument(object value)
		{
			var document = new Dictionary<string, AttributeValue>();
			foreach (PropertyInfo property in MappedProperties(value.GetType()))
			{
				object propertyValue = property.GetValue(value);
				if (propertyValue != null)
					document[AttributeNameOf(property)] = ToAttribute(propertyValue);
			}
			return document;
		}

		internal static object FromDocument(Type type, Dictionary<string, AttributeValue> document)
		{
			object value = Activator.CreateInstance(type);
			foreach (PropertyInfo property in MappedProperties(type))
			{
				AttributeValue attribute;
				if (document.TryGetValue(AttributeNameOf(property), out attribute))
					property.SetValue(value, FromAttribute(attribute, property.PropertyType));
			}
			return value;
		}

		internal static AttributeValue ToAttribute(object value)
		{
			string text = value as string;
			if (text != null)
				return new AttributeValue(text);
			if (IsNumber(value.GetType()))
				return new AttributeValue { N = Convert.ToString(value, CultureInfo.InvariantCulture) };
			IList list = value as IList;
			if (list != null)
			{
				var items = new List<AttributeValue>();
				foreach (object item in list)
					items.Add(ToAttribute(item));
				return new AttributeValue { L = items };
			}
			return new AttributeValue { M = ToDocument(value) };
		}

		private static object FromAttribute(AttributeValue attribute, Type type)
		{
			if (type == typeof(string))
				return attribute.S;
			if (IsNumber(type))
				return Convert.ChangeType(attribute.N, type, CultureInfo.InvariantCulture);
			if (typeof(IList).IsAssignableFrom(type))
			{
				var list = (IList)Activator.CreateInstance(type);
				Type itemType = type.GetGenericArguments()[0];
				foreach (AttributeValue item in attribute.L)
					list.Add(FromAttribute(item, itemType));
				return list;
			}
			return FromDocument(type, attribute.M);
		}

		/// <summary>
		/// The range SByte to Decimal leaves out Boolean and DateTime, so ToAttribute stores a bool
		/// or a DateTime as an empty map, since neither has public settable properties. The SDK's
		/// DynamoDBContext instead stores a bool as a number and a DateTime as a string.
		/// </summary>
		private static bool IsNumber(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		private static string AttributeNameOf(PropertyInfo property)
		{
			var named = property.GetCustomAttribute<DynamoDBPropertyAttribute>();
			return named != null && named.AttributeName != null ? named.AttributeName : property.Name;
		}

		private static IEnumerable<PropertyInfo> MappedProperties(Type type)
		{
			foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
					yield return property;
			}
		}
	}
}
