// Stand-in for the Welririx core framework: marks how far a member is shown to clients.
namespace Welririx.Core.Attributes
{
	using System;

	[AttributeUsage(AttributeTargets.All)]
	public class ClientVisibility : Attribute
	{
		public enum VisibilityLevel
		{
			Internal,
			Restricted
		}

		public ClientVisibility(VisibilityLevel level) { }
	}
}
