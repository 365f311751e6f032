/*
 * Checks IDEU and IDEUCollection against the in-memory tables: reading back by key, refused adds,
 * updates and deletes, typed SetDataValue, collection loading by key, DataContractSerializer round
 * trips and the schema table. Where rows stored by other tests may show up, the collection test
 * asserts only order, the count of its own key and containment.
 */
namespace Welririx.AssetManagement.DataExchngUtil.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Runtime.Serialization;

	using Welririx.Core;
	using Welririx.Core.Data;
	using Xunit;

	// The in-memory tables are shared by the process: each test uses keys of its own.
	public class IDEUTests
	{
		/// <summary>
		/// Adds a record under the given key and asserts the Add succeeded, so calling it twice
		/// with one key fails the test; the returned instance is reused for Update and Delete.
		/// </summary>
		private static IDEU Stored(int key, string regNo)
		{
			IDEU ideu = new IDEU { IDEUKey = key, REGNO = regNo, SITEID = "S1" };
			Assert.True(ideu.Add().IsSuccess);
			return ideu;
		}

		[Fact]
		public void AddedRecordIsReadBackByKey()
		{
			Stored(101, "R-101");

			IDEU byProperty = new IDEU { IDEUKey = 101 };
			Assert.Equal("R-101", byProperty.REGNO);
			Assert.Equal("S1", byProperty.SITEID);

			// A second fresh instance, so the read by column name does not follow a property read.
			IDEU byName = new IDEU { IDEUKey = 101 };
			Assert.Equal("R-101", byName.GetDataValue("REGNO"));
		}

		[Fact]
		public void AddWithoutKeyIsRefused()
		{
			Result result = new IDEU { REGNO = "no key" }.Add();

			Assert.False(result.IsSuccess);
			Assert.Equal(9041000, result.Code);
		}

		[Fact]
		public void DuplicateAddLeavesStoredRowAsItWas()
		{
			Stored(102, "first");

			// Same key as the stored row: Add must be refused and the stored REGNO stay "first".
			Result result = new IDEU { IDEUKey = 102, REGNO = "second" }.Add();

			Assert.False(result.IsSuccess);
			Assert.Equal("first", new IDEU { IDEUKey = 102 }.REGNO);
		}

		[Fact]
		public void UpdateWritesChangesOfStoredRecordOnly()
		{
			IDEU ideu = Stored(103, "before");
			ideu.REGNO = "after";
			// Changing the property alone must leave the stored row as it was; only Update writes
			// it.
			Assert.Equal("before", new IDEU { IDEUKey = 103 }.REGNO);

			Assert.True(ideu.Update().IsSuccess);
			Assert.Equal("after", new IDEU { IDEUKey = 103 }.REGNO);

			// Key 104 is never stored, so Update has no row to replace.
			Assert.False(new IDEU { IDEUKey = 104, REGNO = "not stored" }.Update().IsSuccess);
		}

		[Fact]
		public void DeleteRemovesStoredRecordOnly()
		{
			IDEU ideu = Stored(105, "gone");

			Assert.True(ideu.Delete().IsSuccess);
			Assert.Equal("", new IDEU { IDEUKey = 105 }.REGNO);
			// The row is already gone, so a second Delete is refused.
			Assert.False(ideu.Delete().IsSuccess);
		}

		[Fact]
		public void SetDataValueChecksTypeAndRaisesPropertyChanged()
		{
			IDEU ideu = new IDEU { IDEUKey = 106 };
			List<string> changed = new List<string>();
			ideu.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

			Assert.True(ideu.SetDataValue("ADDDTTM", new DateTime(2026, 1, 2)).IsSuccess);
			Assert.Equal(new DateTime(2026, 1, 2), ideu.GetDataValue("ADDDTTM"));
			Assert.Equal(new[] { "ADDDTTM" }, changed);
			// SOURCETYPE takes a number, so a string is refused; an unknown column is refused on
			// set and reads as null.
			Assert.Equal(28011, ideu.SetDataValue("SOURCETYPE", "seven").Code);
			Assert.False(ideu.SetDataValue("NOSUCHCOLUMN", 1).IsSuccess);
			Assert.Null(ideu.GetDataValue("NOSUCHCOLUMN"));

			IDEUCollection collection = new IDEUCollection();
			// The collection takes its key column through SetDataValue too, with the same type
			// check.
			Assert.True(collection.SetDataValue("IDEUKEY", 106).IsSuccess);
			Assert.Equal(106, collection.IDEUKey);
			Assert.Equal(28011, collection.SetDataValue("IDEUKEY", "106").Code);
		}

		[Fact]
		public void CollectionLoadsStoredRecordsMatchingItsKey()
		{
			// Stored out of key order, so the order assertion below tests sorting rather than
			// insertion order.
			Stored(302, "R-302");
			Stored(301, "R-301");

			IDEUCollection one = new IDEUCollection { IDEUKey = 301 };
			Assert.True(one.Load().IsSuccess);
			IDEU only = Assert.IsType<IDEU>(Assert.Single(one));
			Assert.Equal("R-301", only.REGNO);
			Assert.Equal("S1", only.SITEID);

			IDEUCollection all = new IDEUCollection();
			all.Load();
			// Loading twice must replace the children, not append to them: key 301 is still
			// counted once.
			all.Load();
			List<int> keys = all.Cast<IDEU>().Select(ideu => ideu.IDEUKey).ToList();
			Assert.Equal(keys.OrderBy(key => key), keys);
			Assert.Equal(1, keys.Count(key => key == 301));
			Assert.Contains(302, keys);
		}

		private static T RoundTrip<T>(T value)
		{
			DataContractSerializer serializer = new DataContractSerializer(typeof(T));
			using MemoryStream stream = new MemoryStream();
			serializer.WriteObject(stream, value);
			stream.Position = 0;
			return (T)serializer.ReadObject(stream);
		}

		[Fact]
		public void RecordAndCollectionSurviveSerialization()
		{
			IDEU ideu = new IDEU { IDEUKey = 401 };
			// One value per column, none left null, in the same order as names, so the round trip
			// is compared column by column.
			object[] values = { "adder", new DateTime(2026, 1, 2), 401, "modder", new DateTime(2026, 3, 4), "M1", "OPS", "West", "R-401", "SN-9", "SITE-9", 3 };
			string[] names = { "ADDBY", "ADDDTTM", "IDEUKEY", "MODBY", "MODDTTM", "MODNO", "OPRGRPCODE", "REGNAME", "REGNO", "SERIALNO", "SITEID", "SOURCETYPE" };
			for (int i = 0; i < names.Length; i++)
			{
				Assert.True(ideu.SetDataValue(names[i], values[i]).IsSuccess);
			}

			IDEU copy = RoundTrip(ideu);
			Assert.Equal(values, names.Select(copy.GetDataValue));

			Stored(402, "R-402");
			Stored(403, "R-403");
			IDEUCollection collection = new IDEUCollection();
			collection.Load();
			IDEUCollection collectionCopy = RoundTrip(collection);
			Assert.Equal(collection.Cast<IDEU>().Select(c => (c.IDEUKey, c.REGNO, c.SITEID)), collectionCopy.Cast<IDEU>().Select(c => (c.IDEUKey, c.REGNO, c.SITEID)));
		}

		[Fact]
		public void SchemaTableDescribesIDEU()
		{
			IDEUBase.GetSchemaTable(out SchemaTable table);
			IDEUCollectionBase.GetSchemaTable(out SchemaTable collectionTable);

			// Both bases are expected to hand out the one SchemaTable instance, not equal copies.
			Assert.Same(table, collectionTable);
			Assert.Equal(12, table.Columns.Count);
			Assert.Equal("ADDBY", table.Columns.Keys.First());
			Assert.Equal(new[] { "IDEUKEY" }, table.PrimaryKeyColl);
			Assert.Equal("Welririx.AssetManagement.DataExchngUtil.IDEU", table.Moniker);
		}
	}
}
