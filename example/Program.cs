// The start: a short example that plays the host application's part through the stand-in in
// stubs/. It opens a project, loads the module through its entry point, gives the block what the
// host loads for a module, and shows the block's view in a window.
using System;
using System.Windows;
using ChromatixCommon;
using ChromatixFramework;
using GTM;
using Utilities;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Arguments: the project's ISP name, then the block's pipeline (Processed, Merged or Mono).
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			ChromatixMain.Instance.Project = new Project(args[0]);

			ISPBlockModule block = (ISPBlockModule)new EntryPoint().GetModule();
			block.Pipeline = (ParameterConfig.SelectorGroup)Enum.Parse(typeof(ParameterConfig.SelectorGroup), args[1]);
			block.SetVersion(1, 0, 0);
			Parameter module = new Parameter("GTM");
			module.CoreParameter = new Parameter("GTM.TriggerPoints");
			module.CoreParameter.AddElement();
			module.CoreParameter.AddElement();
			block.ModuleParameter = module;

			Application application = new Application();
			ChromatixView view = block.OnGetView(0);
			view.Model = block.Model;
			view.Module = block;
			view.OnCreate();

			Window window = new Window();
			window.Title = "GTM";
			window.Content = view;
			window.Closed += (object sender, EventArgs e) => view.OnDestroy();
			application.Run(window);
		}
	}
}
