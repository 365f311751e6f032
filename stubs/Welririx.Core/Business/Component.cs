// Stand-in for the Welririx core framework: a record of a table, stored in the in-memory tables of ComponentBase.
namespace Welririx.Core.Business
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;

	using Welririx.Core.Data;

	[Serializable]
	public abstract class Component : ComponentBase, IComponent
	{
		// The copies of the table that open transactions keep, by transaction name.
		private readonly Dictionary<string, SortedDictionary<object[], IComponentData>> m_Transactions = new Dictionary<string, SortedDictionary<object[], IComponentData>>();

		protected Component() { }

		protected Component(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected ComponentProcessStatus ComponentStatus { get; private set; }

		// No parent class here: the table stays as it is.
		protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
		{
			return Result.Success;
		}

		protected virtual Result CheckAllRequired()
		{
			return Result.Success;
		}

		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}

		protected bool CanAutoLoad(string name)
		{
			return !IsLoaded && KeyColumns.All(k => !IsNull(k.Column));
		}

		// Copies the stored row into the component when there is one; the component is loaded either way.
		public Result LoadByKey()
		{
			Result result = Result.Success;
			if (Table.TryGetValue(KeyValues, out IComponentData row))
			{
				row.CopyTo(UnderlyingDataStore);
			}
			else
			{
				result = NotStored();
			}
			IsLoaded = true;
			return result;
		}

		public virtual Result Add()
		{
			return AddInternal();
		}

		public virtual Result Update()
		{
			return UpdateInternal();
		}

		public virtual Result Delete()
		{
			return DeleteInternal();
		}

		protected Result AddInternal()
		{
			ComponentStatus = ComponentProcessStatus.ADD;
			Result result = CheckAllRequired() + CheckChildrenInDatabase();
			if (result.IsSuccess && Table.ContainsKey(KeyValues))
			{
				result = new Result((int)ComponentResource.ERROR_DUPLICATE_KEY, ResultSeverity.Error, m_sTableName + " already holds the key " + string.Join(", ", KeyValues));
			}
			return result.IsSuccess ? Store() : result;
		}

		protected Result UpdateInternal()
		{
			ComponentStatus = ComponentProcessStatus.UPDATE;
			Result result = CheckAllRequired() + CheckChildrenInDatabase();
			if (result.IsSuccess && !Table.ContainsKey(KeyValues))
			{
				result = NotStored();
			}
			return result.IsSuccess ? Store() : result;
		}

		protected Result DeleteInternal()
		{
			ComponentStatus = ComponentProcessStatus.DELETE;
			if (!Table.Remove(KeyValues))
			{
				return NotStored();
			}
			UnderlyingDataStore.ClearDirty();
			return Result.Success;
		}

		protected Result BeginTransaction(string name)
		{
			m_Transactions[name] = new SortedDictionary<object[], IComponentData>(Table, Table.Comparer);
			return Result.Success;
		}

		protected Result CommitTransaction(string name)
		{
			m_Transactions.Remove(name);
			return Result.Success;
		}

		protected Result RollBackTransaction(string name)
		{
			if (m_Transactions.Remove(name, out SortedDictionary<object[], IComponentData> copy))
			{
				Table = copy;
			}
			return Result.Success;
		}

		private Result Store()
		{
			Table[KeyValues] = UnderlyingDataStore.Clone();
			UnderlyingDataStore.ClearDirty();
			return Result.Success;
		}

		private Result NotStored()
		{
			return new Result((int)ComponentResource.ERROR_NOT_FOUND, ResultSeverity.Error, m_sTableName + " holds no key " + string.Join(", ", KeyValues));
		}
	}
}
