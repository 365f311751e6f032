namespace Welririx.AssetManagement.DataExchngUtil
{
	/// <summary>
	/// The Asset Inspection Data Exchange entity interface.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public interface IIDEU : Welririx.AssetManagement.DataExchngUtil.IIDEUBase
	{

	}
}
