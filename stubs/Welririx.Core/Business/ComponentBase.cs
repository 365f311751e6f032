// Stand-in for the Welririx core framework: what Component and ComponentCollection share,
// and the in-memory tables that take the database's place.
namespace Welririx.Core.Business
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.Serialization;

	using Welririx.Core.Data;

	[Serializable]
	public abstract class ComponentBase : INotifyPropertyChanged, ISerializable, IDeserializationCallback
	{
		// One table per table name, shared by the whole process; each row is keyed by the values of the key columns.
		private static readonly Dictionary<string, SortedDictionary<object[], IComponentData>> s_Tables = new Dictionary<string, SortedDictionary<object[], IComponentData>>();
		private static readonly IComparer<object[]> s_KeyOrder = Comparer<object[]>.Create(StructuralComparisons.StructuralComparer.Compare);
		private static readonly Dictionary<string, string> s_LocalStrings = new Dictionary<string, string>
		{
			{ "Component_ErrorRequired", "{0} is required for {1}." },
			{ Resource.ERROR_INVALID_VALUE, "{0} takes a value of type {1}; '{2}' is not one." }
		};

		protected string m_sTableName;
		// What a deserialized component was written with: the subclass's constructor resets every field after
		// this one runs, so the values are put back in OnDeserialization.
		protected SerializationInfo m_SerializationInfo;

		protected ComponentBase() { }

		protected ComponentBase(SerializationInfo info, StreamingContext context)
		{
			m_SerializationInfo = info;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected List<DBRef> KeyColumns { get; } = new List<DBRef>();

		public bool IsValid { get; set; }

		public bool IsLoaded { get; set; }

		public abstract IComponentData UnderlyingDataStore { get; }

		public abstract string SystemLicense { get; }

		protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

		// Reached only with a name that no subclass knows.
		public virtual object GetDataValue(string name)
		{
			return null;
		}

		// Reached only with a name that no subclass knows.
		public virtual Result SetDataValue(string name, object value)
		{
			return new Result((int)ComponentResource.ERROR_INVALID_VALUE_GET_INFO, ResultSeverity.Error, m_sTableName + " has no column " + name);
		}

		public virtual void SetDefaultValues() { }

		public static bool IsEmptyValue(object value)
		{
			return value == null || value.Equals(NullDefault.StringDefault) || value.Equals(NullDefault.IntDefault) || value.Equals(NullDefault.DateTimeDefault);
		}

		public bool IsNull(string name)
		{
			return UnderlyingDataStore.IsNull(name);
		}

		protected void InternalOnPropertyChanged(string name, object value)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		// Tells the parent collection that the key changed; the stand-in keeps no parent.
		protected void NotifyParent() { }

		protected string LoadLocalString(string key, string[] args)
		{
			return string.Format(s_LocalStrings.GetValueOrDefault(key, key), args);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			WriteColumns(this, info, "");
		}

		public virtual void OnDeserialization(object sender)
		{
			ReadColumns(this, m_SerializationInfo, "");
		}

		// Writes each column of the component's schema table that holds a value, named by prefix and column.
		protected static void WriteColumns(ComponentBase component, SerializationInfo info, string prefix)
		{
			component.GetTheSchemaTable(out SchemaTable table);
			foreach (string name in table.Columns.Keys)
			{
				object value = component.GetDataValue(name);
				if (!component.IsNull(name))
				{
					info.AddValue(prefix + name, value);
				}
			}
		}

		// Puts back the columns written under prefix. The component counts as loaded before each one,
		// since a key column unsets it, so that nothing is read from the tables.
		protected static void ReadColumns(ComponentBase component, SerializationInfo info, string prefix)
		{
			component.GetTheSchemaTable(out SchemaTable table);
			foreach (SerializationEntry entry in info)
			{
				if (entry.Name.StartsWith(prefix) && table.Columns.ContainsKey(entry.Name.Substring(prefix.Length)))
				{
					component.IsLoaded = true;
					component.SetDataValue(entry.Name.Substring(prefix.Length), entry.Value);
				}
			}
			component.IsLoaded = true;
		}

		// This component's table.
		protected SortedDictionary<object[], IComponentData> Table
		{
			get
			{
				if (!s_Tables.TryGetValue(m_sTableName, out SortedDictionary<object[], IComponentData> table))
				{
					table = s_Tables[m_sTableName] = new SortedDictionary<object[], IComponentData>(s_KeyOrder);
				}
				return table;
			}
			set
			{
				s_Tables[m_sTableName] = value;
			}
		}

		protected object[] KeyValues
		{
			get
			{
				return KeyColumns.Select(k => GetDataValue(k.Column)).ToArray();
			}
		}
	}
}
