// Stand-in for the Welririx core framework: the description of a table and its columns.
namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;

	[Flags]
	public enum TableType
	{
		USER = 1,
		SHADOW = 2
	}

	public class SchemaTable
	{
		public string Name { get; set; }
		public string Owner { get; set; }
		public string CommonID { get; set; }
		public string ProductFamily { get; set; }
		public bool HasNullRec { get; set; }
		public string Moniker { get; set; }
		public TableType TableType { get; set; }
		// The columns by name, in the order added.
		public OrderedDictionary<string, SchemaColumn> Columns { get; } = new OrderedDictionary<string, SchemaColumn>();
		public List<string> PrimaryKeyColl { get; } = new List<string>();
	}

	public class SchemaColumn
	{
		public string Name { get; set; }
		public string CommonID { get; set; }
		public string DataType { get; set; }
		public SchemaTable ParentObject { get; set; }
		public int Length { get; set; }
		public int UseSearchOrder { get; set; }
		public int ShowSearchOrder { get; set; }
		public string DefaultValue { get; set; }
		public bool HasCheckConstraint { get; set; }
		public string Key { get; set; }
		public string RefTable { get; set; }
	}

	// A column of a table.
	public class DBRef
	{
		public DBRef(string table, string column)
		{
			Column = column;
		}

		public string Column { get; }
	}

	// The foreign key relationships of a table; IDEU has none.
	public class RelationPool
	{
	}

	// The values a column holds while it is null; Component.IsEmptyValue counts them as empty.
	public static class NullDefault
	{
		public const int IntDefault = int.MinValue;
		public const string StringDefault = "";
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}
}
