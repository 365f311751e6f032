// Stand-in for the Welririx core framework: the interfaces of a component and the store of its column values.
namespace Welririx.Core.Business
{
	using System;

	public interface IComponent
	{
	}

	public interface IComponentCollection
	{
	}

	public enum ComponentProcessStatus
	{
		ADD,
		UPDATE,
		DELETE
	}

	public static class Resource
	{
		public const string ERROR_INVALID_VALUE = "Component_ErrorInvalidValue";
	}

	public enum ComponentResource
	{
		ERROR_INVALID_VALUE_GET_INFO = 28011,
		ERROR_DUPLICATE_KEY = 28012,
		ERROR_NOT_FOUND = 28013
	}

	public interface IComponentData
	{
		bool IsNull(string name);
		// Copies the values and null flags into another store of the same class; its dirty flags are cleared.
		void CopyTo(IComponentData to);
		IComponentData Clone();
		void ClearDirty();
	}

	// The column values of a component; per column a null flag, set for every column at first, and a dirty flag.
	public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>, new()
	{
		private readonly bool[] m_Null;
		private readonly bool[] m_Dirty;

		protected ComponentData(int columnCount)
		{
			m_Null = new bool[columnCount];
			m_Dirty = new bool[columnCount];
			Array.Fill(m_Null, true);
		}

		public abstract int GetColumnIndex(string name);

		protected abstract void Copy(T from, T to);

		public void SetNull(string name) => m_Null[GetColumnIndex(name)] = true;

		public void SetNotNull(string name) => m_Null[GetColumnIndex(name)] = false;

		public void SetDirty(string name) => m_Dirty[GetColumnIndex(name)] = true;

		public bool IsNull(string name) => m_Null[GetColumnIndex(name)];

		public void ClearDirty() => Array.Clear(m_Dirty);

		public void CopyTo(IComponentData to)
		{
			T target = (T)to;
			Copy((T)this, target);
			m_Null.CopyTo(target.m_Null, 0);
			target.ClearDirty();
		}

		public IComponentData Clone()
		{
			T copy = new T();
			CopyTo(copy);
			return copy;
		}
	}
}
