// Stand-in for the host application's trigger-point editor, which cannot be had. It shows one
// button per trigger point of its Parameter; a click raises ButtonClicked with that trigger point,
// and one more button adds a trigger point to the Parameter, which raises its ArrayCountChanged.
using System.Windows;
using System.Windows.Controls;

namespace ChromatixCommon
{
	public class TriggerPointsEditor : UserControl
	{
		public delegate void ParameterEventHandler(object sender, Parameter p);
		public event ParameterEventHandler ButtonClicked;

		Parameter m_Parameter;
		bool m_IsTuningMode;
		StackPanel m_Panel = new StackPanel();

		public TriggerPointsEditor()
		{
			Content = m_Panel;
		}

		/// <summary>
		/// Setting it rebuilds the buttons; null leaves none.
		/// </summary>
		public Parameter Parameter
		{
			get
			{
				return m_Parameter;
			}
			set
			{
				m_Parameter = value;
				m_Panel.Children.Clear();
				if (m_Parameter != null)
				{
					foreach (Parameter triggerPoint in m_Parameter.Elements)
					{
						Button button = new Button();
						button.Content = triggerPoint.Path;
						button.Click += (object sender, RoutedEventArgs e) => ButtonClicked?.Invoke(this, triggerPoint);
						m_Panel.Children.Add(button);
					}
					Button add = new Button();
					add.Content = "Add trigger point";
					add.Click += (object sender, RoutedEventArgs e) => m_Parameter.AddElement();
					m_Panel.Children.Add(add);
				}
			}
		}
		public bool IsTuningMode
		{
			get
			{
				return m_IsTuningMode;
			}
			set
			{
				m_IsTuningMode = value;
			}
		}
	}
}
