// Stand-in for the host application's parameter grid, which cannot be had. It lists the path of
// each parameter it is given, as a plain list.
using System.Windows.Controls;

namespace ChromatixCommon
{
	public class ParameterTreeDataGrid : UserControl
	{
		Parameter[] m_Parameters;
		ListBox m_List = new ListBox();

		public ParameterTreeDataGrid()
		{
			m_List.DisplayMemberPath = "Path";
			Content = m_List;
		}
		public Parameter[] Parameters
		{
			get
			{
				return m_Parameters;
			}
			set
			{
				m_Parameters = value;
				m_List.ItemsSource = m_Parameters;
			}
		}
	}
}
