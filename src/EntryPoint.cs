using ChromatixFramework;

namespace GTM
{
	/// <summary>
	/// This is the entry point for the module. Chromatix creates an instance of
	/// this class when it searches for this module.
	/// </summary>
	public class EntryPoint
	{
		public EntryPoint()
		{
		}

		/// <summary>
		/// Each call builds a new block, and with it a new model and empty region data.
		/// </summary>
		public IChromatixModule GetModule()
		{
			return new GTMBlock();
		}
	}
}
