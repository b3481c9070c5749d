// Stand-in for the host application's parameter and image types (namespace ChromatixCommon),
// which cannot be had. A Parameter has a path and may hold array elements, the trigger points
// of a trigger-point root; adding one raises ArrayCountChanged. An image holds its file's path.
using System.Collections.Generic;

namespace ChromatixCommon
{
	/// <summary>
	/// A node of the module's parameters.
	/// </summary>
	public class Parameter
	{
		public delegate void ArrayCountChangedEventHandler(object sender, Parameter parameter, int index, bool add);
		public event ArrayCountChangedEventHandler ArrayCountChanged;

		string m_Path;
		Parameter m_CoreParameter;
		List<Parameter> m_Elements = new List<Parameter>();

		public Parameter(string path)
		{
			m_Path = path;
		}

		/// <summary>
		/// Appends an element whose path is this path with its index, and raises ArrayCountChanged.
		/// </summary>
		public void AddElement()
		{
			Parameter element = new Parameter(string.Format("{0}[{1}]", m_Path, m_Elements.Count));
			m_Elements.Add(element);
			ArrayCountChanged?.Invoke(this, element, m_Elements.Count - 1, true);
		}
		public string Path
		{
			get
			{
				return m_Path;
			}
		}
		public Parameter CoreParameter
		{
			get
			{
				return m_CoreParameter;
			}
			set
			{
				m_CoreParameter = value;
			}
		}
		public IReadOnlyList<Parameter> Elements
		{
			get
			{
				return m_Elements;
			}
		}
	}

	/// <summary>
	/// An image loaded for simulation.
	/// </summary>
	public class ChromatixImage
	{
		string m_FilePath;

		public ChromatixImage(string filePath)
		{
			m_FilePath = filePath;
		}
		public string FilePath
		{
			get
			{
				return m_FilePath;
			}
		}
	}

	public class ParameterConfig
	{
		/// <summary>
		/// The pipeline a module was loaded for.
		/// </summary>
		public enum SelectorGroup
		{
			Processed,
			Merged,
			Mono
		}
	}
}
