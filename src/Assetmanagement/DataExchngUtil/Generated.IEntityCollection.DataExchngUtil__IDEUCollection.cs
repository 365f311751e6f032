namespace Welririx.AssetManagement.DataExchngUtil
{
	/// <summary>
	/// The Asset Inspection Data Exchange collection class.  This is a strongly typed collection of
	/// <see cref="Welririx.AssetManagement.DataExchngUtil.IDEU"/> components.  
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    [System.CLSCompliant(true)]
	public interface IIDEUCollectionBase : Welririx.Core.Business.IComponentCollection
	{
	}

	/// <summary>
	/// The Asset Inspection Data Exchange collection class.  This is a strongly typed collection of
	/// <see cref="Welririx.AssetManagement.DataExchngUtil.IDEU"/> components.  
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    [System.CLSCompliant(true)]
	public interface IIDEUCollection : IIDEUCollectionBase
	{
	}
}
