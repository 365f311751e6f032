// The host's part: adds, reads, changes and removes IDEU records through the module.
using System;
using System.IO;
using System.Runtime.Serialization;

using Welririx.AssetManagement.DataExchngUtil;
using Welririx.Core;

// Prints "ok" when the Result holds no error entry; otherwise the number of its first error and
// all its messages joined by "; ".
static void Print(string step, Result result)
{
	Console.WriteLine(result.IsSuccess ? $"{step}: ok" : $"{step}: refused, {result.Code}: {result.Message}");
}

Print("Add IDEU 1", new IDEU { IDEUKey = 1, REGNO = "REG-0001", REGNAME = "North", SITEID = "SITE-A", SOURCETYPE = 2 }.Add());
Print("Add IDEU 2", new IDEU { IDEUKey = 2, REGNO = "REG-0002", REGNAME = "South", SITEID = "SITE-B", SOURCETYPE = 1 }.Add());
Print("Add IDEU without IDEUKey", new IDEU { REGNO = "REG-0003" }.Add());

// Only the key is set: reading the properties is expected to bring in the stored row, as the test
// AddedRecordIsReadBackByKey checks.
IDEU first = new IDEU { IDEUKey = 1 };
Console.WriteLine($"Read IDEU 1: REGNO {first.REGNO}, REGNAME {first.REGNAME}, SITEID {first.SITEID}, SOURCETYPE {first.SOURCETYPE}");

first.REGNAME = "North-East";
// Setting REGNAME changes only this instance; Update writes it to the store, which the fresh
// instance on the next line shows.
Print("Update IDEU 1", first.Update());
Console.WriteLine($"Read IDEU 1 again: REGNAME {new IDEU { IDEUKey = 1 }.REGNAME}");

// With IDEUKey unset the collection matches every stored row; setting it, as for one below, keeps
// only the row with that key.
IDEUCollection all = new IDEUCollection();
Print("Load all IDEU", all.Load());
foreach (IDEU ideu in all)
{
	Console.WriteLine($"  IDEU {ideu.IDEUKey}: REGNO {ideu.REGNO}, REGNAME {ideu.REGNAME}, SITEID {ideu.SITEID}");
}
IDEUCollection one = new IDEUCollection { IDEUKey = 2 };
Print("Load IDEU 2 only", one.Load());
Console.WriteLine($"  {one.Count} record: REGNO {((IDEU)one[0]).REGNO}");

DataContractSerializer serializer = new DataContractSerializer(typeof(IDEUCollection));
using MemoryStream stream = new MemoryStream();
serializer.WriteObject(stream, all);
// WriteObject leaves the stream at its end, so it is rewound for ReadObject to start at the first
// byte.
stream.Position = 0;
IDEUCollection received = (IDEUCollection)serializer.ReadObject(stream);
Console.WriteLine($"Sent the collection across tiers ({stream.Length} bytes), received {received.Count} records:");
foreach (IDEU ideu in received)
{
	Console.WriteLine($"  IDEU {ideu.IDEUKey}: REGNO {ideu.REGNO}, REGNAME {ideu.REGNAME}, SITEID {ideu.SITEID}");
}

// SOURCETYPE was given a number above; the tests expect a string here to be refused with code
// 28011.
Print("Set SOURCETYPE of IDEU 1 to \"seven\"", first.SetDataValue("SOURCETYPE", "seven"));

Print("Delete IDEU 2", new IDEU { IDEUKey = 2 }.Delete());
Console.WriteLine($"Read IDEU 2: REGNO '{new IDEU { IDEUKey = 2 }.REGNO}'");
