// Stand-in for the Welririx core framework: a collection of the components of a table.
namespace Welririx.Core.Business
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;

	[Serializable]
	public abstract class ComponentCollection : ComponentBase, IComponentCollection, IEnumerable<Component>
	{
		private readonly List<Component> m_Children = new List<Component>();

		protected ComponentCollection() { }

		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

		// The class of the children.
		protected abstract string ChildMoniker { get; }

		public int Count => m_Children.Count;

		public Component this[int index] => m_Children[index];

		public IEnumerator<Component> GetEnumerator() => m_Children.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		// Makes a child, in key order, of each stored row whose key columns match the collection's own key columns that hold a value.
		public Result Load()
		{
			m_Children.Clear();
			foreach (IComponentData row in Table.Values)
			{
				Component child = NewChild();
				row.CopyTo(child.UnderlyingDataStore);
				child.IsLoaded = true;
				if (KeyColumns.All(k => IsNull(k.Column) || Equals(GetDataValue(k.Column), child.GetDataValue(k.Column))))
				{
					m_Children.Add(child);
				}
			}
			IsLoaded = true;
			return Result.Success;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Count", Count);
			for (int i = 0; i < Count; i++)
			{
				WriteColumns(m_Children[i], info, i + ".");
			}
		}

		public override void OnDeserialization(object sender)
		{
			base.OnDeserialization(sender);
			for (int i = 0; i < m_SerializationInfo.GetInt32("Count"); i++)
			{
				Component child = NewChild();
				ReadColumns(child, m_SerializationInfo, i + ".");
				m_Children.Add(child);
			}
		}

		// An instance of the class that ChildMoniker names, from the collection's own assembly.
		private Component NewChild()
		{
			return (Component)Activator.CreateInstance(GetType().Assembly.GetType(ChildMoniker));
		}
	}
}
