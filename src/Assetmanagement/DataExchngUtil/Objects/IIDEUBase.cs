namespace Welririx.AssetManagement.DataExchngUtil
{
	/// <summary>
	/// The Asset Inspection Data Exchange base entity interface.
	/// </summary>
	public interface IIDEUBase : Welririx.Core.Business.IComponent
	{
	}
}
