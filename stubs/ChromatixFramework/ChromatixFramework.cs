// Stand-in for the host application's framework (ChromatixFramework), which cannot be had.
// It holds only what the module calls: the block base class, which keeps the model and attaches
// the block to it; the view base class; the log, which writes each line to standard output; the
// project the host has open; and loadImage, which asks for a TIFF file with an open-file dialog.
// The host's image pipeline is not rebuilt: SetupAndRunSimulation only logs what it was given.
using System;
using System.Windows.Controls;
using ChromatixCommon;
using Microsoft.Win32;
using Utilities;

namespace ChromatixFramework
{
	/// <summary>
	/// What an entry point hands to the host.
	/// </summary>
	public interface IChromatixModule
	{
	}

	public enum ModuleType
	{
		Image
	}
	public enum ViewType
	{
		View_2D
	}
	public enum ISPBlockID
	{
		isp_block_colour_processing
	}
	public enum ISPBlockFunction
	{
		ISP_BlockFunction_Color_Transform
	}
	public enum ImageDataFormat
	{
		YCbCr,
		Bayer
	}
	public enum ImageFileFormat
	{
		Tiff
	}
	public enum ImageType
	{
		Unprocessed
	}

	/// <summary>
	/// Describes a view of a block. The stand-in host does not list views; it asks for view 0.
	/// </summary>
	public class ViewInfo
	{
		public ViewInfo(string name, string title, ViewType type, object icon, bool show, bool floating, string group, bool dock)
		{
		}
	}

	/// <summary>
	/// A block's data; the block that owns it is attached by ISPBlockModule.Setup.
	/// </summary>
	public class ChromatixModel
	{
		IChromatixModule m_Module;

		public IChromatixModule Module
		{
			get
			{
				return m_Module;
			}
			set
			{
				m_Module = value;
			}
		}
	}

	/// <summary>
	/// Base of an image-processing block. The host sets the version, the module parameter and the
	/// pipeline it loaded for the module.
	/// </summary>
	public abstract class ISPBlockModule : IChromatixModule
	{
		ChromatixModel m_Model;
		Parameter m_ModuleParameter;
		ParameterConfig.SelectorGroup m_Pipeline;
		int m_InputBpp;
		int m_OutputBpp;
		int m_CallbackMask;
		ushort m_Major;
		ushort m_Minor;
		ushort m_Patch;

		/// <summary>
		/// Keeps the model and attaches this block to it; the rest describes the block to a host
		/// that lists blocks, which this stand-in does not.
		/// </summary>
		public void Setup(ModuleType type, string version, string name, ISPBlockID id, ISPBlockFunction function, ImageDataFormat inputFormat, ImageDataFormat outputFormat, bool a, bool b, bool c, ChromatixModel model, ViewInfo[] views, string description)
		{
			m_Model = model;
			m_Model.Module = this;
		}

		public abstract ChromatixView OnGetView(int index);

		/// <summary>
		/// The host's image pipeline is not rebuilt: this logs what the simulation would run on.
		/// </summary>
		public void SetupAndRunSimulation(ChromatixImage image, Parameter parameter, bool show)
		{
			ChromatixMain.Log(string.Format("simulation, image = {0}, parameter = {1}, InputBpp = {2}, OutputBpp = {3}", image?.FilePath, parameter?.Path, m_InputBpp, m_OutputBpp));
		}

		/// <summary>
		/// Set by the host with the version it read for the module.
		/// </summary>
		public void SetVersion(ushort major, ushort minor, ushort patch)
		{
			m_Major = major;
			m_Minor = minor;
			m_Patch = patch;
		}
		public ushort GetMajorVersion()
		{
			return m_Major;
		}
		public ushort GetMinorVersion()
		{
			return m_Minor;
		}
		public ushort GetPatchVersion()
		{
			return m_Patch;
		}
		public ChromatixModel Model
		{
			get
			{
				return m_Model;
			}
		}
		public Parameter ModuleParameter
		{
			get
			{
				return m_ModuleParameter;
			}
			set
			{
				m_ModuleParameter = value;
			}
		}
		public ParameterConfig.SelectorGroup Pipeline
		{
			get
			{
				return m_Pipeline;
			}
			set
			{
				m_Pipeline = value;
			}
		}
		public int InputBpp
		{
			get
			{
				return m_InputBpp;
			}
			set
			{
				m_InputBpp = value;
			}
		}
		public int OutputBpp
		{
			get
			{
				return m_OutputBpp;
			}
			set
			{
				m_OutputBpp = value;
			}
		}
		public int CallbackMask
		{
			get
			{
				return m_CallbackMask;
			}
			set
			{
				m_CallbackMask = value;
			}
		}
	}

	/// <summary>
	/// Handed to a view when the host's session changes.
	/// </summary>
	public interface ISessionService
	{
	}

	/// <summary>
	/// Base of a block's view. The host sets Model and Module, then calls OnCreate; OnDestroy when
	/// it closes the view.
	/// </summary>
	public class ChromatixView : UserControl
	{
		ChromatixModel m_Model;
		IChromatixModule m_Module;

		public virtual void OnCreate()
		{
		}
		public virtual void OnDestroy()
		{
		}
		public virtual void OnSessionChanged(ISessionService session)
		{
		}
		public ChromatixModel Model
		{
			get
			{
				return m_Model;
			}
			set
			{
				m_Model = value;
			}
		}
		public IChromatixModule Module
		{
			get
			{
				return m_Module;
			}
			set
			{
				m_Module = value;
			}
		}
	}

	/// <summary>
	/// The host application: its log and the project it has open (null until one is opened).
	/// </summary>
	public class ChromatixMain
	{
		static readonly ChromatixMain s_Instance = new ChromatixMain();
		Project m_Project;

		public static void Log(string line)
		{
			Console.WriteLine(line);
		}
		public static ChromatixMain Instance
		{
			get
			{
				return s_Instance;
			}
		}
		public Project Project
		{
			get
			{
				return m_Project;
			}
			set
			{
				m_Project = value;
			}
		}
	}

	/// <summary>
	/// The host's services.
	/// </summary>
	public static class Service
	{
		public static class ISP
		{
			/// <summary>
			/// Asks for an image file of the given format; null when the dialog is cancelled.
			/// </summary>
			public static ChromatixImage loadImage(IChromatixModule module, ImageFileFormat fileFormat, ImageType type, Parameter parameter, bool a, bool b, bool c, ImageDataFormat dataFormat)
			{
				OpenFileDialog dialog = new OpenFileDialog();
				// Tiff is the only file format the module asks for.
				dialog.Filter = "TIFF image (*.tif;*.tiff)|*.tif;*.tiff";
				if (dialog.ShowDialog() != true)
				{
					return null;
				}
				return new ChromatixImage(dialog.FileName);
			}
		}
	}
}

namespace Utilities
{
	/// <summary>
	/// The project the host has open.
	/// </summary>
	public class Project
	{
		string m_ISPName;

		public Project(string ispName)
		{
			m_ISPName = ispName;
		}
		public string ISPName
		{
			get
			{
				return m_ISPName;
			}
		}
	}
}
