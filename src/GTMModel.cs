/*
 * Model behind the GTM view. Init reads the owning block's version numbers and core parameter,
 * which is the root of the trigger points, and sets the block's bit depths for its pipeline.
 * SetCurrentTriggerParameter passes a selected trigger parameter, together with those version
 * numbers, to GTMData. Until Init has run with a module parameter, the versions are zero and the
 * root is null.
 */
using ChromatixCommon;
using ChromatixFramework;
using Utilities;


namespace GTM
{
    /// <summary>
    /// A class for the module type Chromatix. Unless there is some reason to use a generic model, this should be used for most modules
    /// </summary>
    public class GTMModel : ChromatixModel
    {
        protected GTMData m_data;
        Parameter m_TriggerParameterRoot;
        private ushort m_Major = 0;
        private ushort m_Minor = 0;
        private ushort m_Patch = 0;

        public GTMModel()
        {
            m_data = new GTMData();
        }
        ~GTMModel()
        {
            m_data = null;
        }
        public void Init()
        {
            GTMBlock mod = this.Module as GTMBlock;
            
            Parameter module = mod.ModuleParameter;
            // Without a module parameter nothing changes: versions, trigger root and bit depths
            // keep their earlier values.
            if (module != null)
            {
                m_Major = mod.GetMajorVersion();
                m_Minor = mod.GetMinorVersion();
                m_Patch = mod.GetPatchVersion();

                m_TriggerParameterRoot = module.CoreParameter;
                // The block starts at 14 bits in and out. Processed sets 12. On a project whose
                // ISP name is "Spectra580", Merged sets 24. Any other pipeline keeps 14. Init runs
                // on every view Load, so these values are applied again each time.
                if (mod.Pipeline == ParameterConfig.SelectorGroup.Processed)
                {
                    mod.InputBpp = 12;
                    mod.OutputBpp = 12;
                }
                if (ChromatixMain.Instance.Project != null)
				{
					if (ChromatixMain.Instance.Project.ISPName == "Spectra580")
					{
						if (mod.Pipeline == ParameterConfig.SelectorGroup.Merged)
						{
							mod.InputBpp = 24;
							mod.OutputBpp = 24;
						}
					}
				}
            }
        }
        public Parameter TriggerParameterRoot
        {
            get
            {
                return m_TriggerParameterRoot;
            }
            set
            {
                m_TriggerParameterRoot = value;
            }
        }
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }
        public GTMData Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
    }
}
