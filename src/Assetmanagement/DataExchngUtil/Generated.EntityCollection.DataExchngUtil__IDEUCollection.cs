namespace Welririx.AssetManagement.DataExchngUtil
{

	using System;


	/// <summary>
	/// The Asset Inspection Data Exchange collection class.  This is a strongly typed collection of
	/// <see cref="Welririx.AssetManagement.DataExchngUtil.IDEU"/> components.  
	/// </summary>
	[Serializable()]
	public class IDEUCollection
		: IDEUCollectionBase, IIDEUCollection
	{
		#region Constructors

		public IDEUCollection()
		{
		}

        /// <summary>
        /// Deserialization constructor, invoked by the runtime serializer; it passes the stored
        /// state to the base class to rebuild the collection.
        /// </summary>
        public IDEUCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion // Constructors
	}
}
