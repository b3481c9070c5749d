using ChromatixCommon;
using ChromatixFramework;

namespace GTM
{
	/// <summary>
	/// This class is used by Chromatix to identify the module configuration and
	/// create a view to show which is displayed in the main application.
	/// </summary>
	public class GTMBlock : ChromatixFramework.ISPBlockModule
    {
		/// <summary>
		/// 14 bits in and out is the default. GTMModel.Init lowers it to 12 or raises it to 24 for
		/// some pipelines.
		/// </summary>
		public GTMBlock()
		{
			//************************************
			//**  General block configurations  **
			//************************************
			string chromatixVersion = "GTM";
			string moduleName = "GTM";
			string moduleDescription = "Global Tone Mapping";
			ChromatixModel model = new GTMModel();

            ViewInfo[] views = new ViewInfo[] { new ViewInfo("GTM", "GTM", ViewType.View_2D, null,  true, false, "GTM", true)};

            base.Setup(  ModuleType.Image, chromatixVersion, moduleName, ISPBlockID.isp_block_colour_processing, ISPBlockFunction.ISP_BlockFunction_Color_Transform, ImageDataFormat.YCbCr, ImageDataFormat.YCbCr, false, false, true, model, views, moduleDescription);
            InputBpp = 14;
            OutputBpp = 14;

        }
        ~GTMBlock()
		{
		}

		/// <summary>
		/// Called by Chromatix to get each view supported by this module.
		/// </summary>
		public override ChromatixView OnGetView( int index )
		{
			GTMView result = null;
			if( index == 0 )
            {
                result = new GTMView();
				CallbackMask = 1;
			}
			return result;
		}
	}
}
