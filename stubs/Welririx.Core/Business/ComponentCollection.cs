// Stand-in for the Welririx core framework: a collection of the components of a table.
namespace Welririx.Core.Business
{
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	public abstract class ComponentCollection : ComponentBase, IComponentCollection
	{
		protected ComponentCollection() { }

		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

		// The class of the children.
		protected abstract string ChildMoniker { get; }
	}
}
