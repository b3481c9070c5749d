/*
 * WPF view that shows the model's trigger points in TriggerPointsEditor. When one is clicked, it
 * reveals the second column with that point's parameters and makes it the current region. Load
 * reinitialises the model and rewires the handlers. It runs on create, on session change and
 * whenever the trigger root's array count changes, and OnDestroy unhooks the same handlers.
 * Buttons open a separate window for the current region's parameter, load a TIFF image and run a
 * simulation on it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ChromatixCommon;
using ChromatixFramework;

namespace GTM
{
	/// <summary>
	/// Interaction logic for GTMView
	/// </summary>
	public partial class GTMView : ChromatixView
    {
        GTMModel _model;
        List<Window> m_RegionDataWindowList;

        public GTMView()
		{
			InitializeComponent();
            m_RegionDataWindowList = new List<Window>();
        }
        ~GTMView()
        {
        }

		public override void OnDestroy()
		{
			if (_model != null)
			{
				if (_model.TriggerParameterRoot != null)
				{
					// Removal with a fresh delegate works because delegates compare equal by
					// target and method.
					_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
				}
			}

			if (TriggerPointsEditor != null)
			{
				TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(triggerPointsEditor_ButtonClicked);
				TriggerPointsEditor.Parameter = null;
			}
		}

		private void Load()
        {
            _model = this.Model as GTMModel;
			_model.Init();
			
			// Hides the details column until a trigger point is clicked; each reload hides it
			// again.
			Column2.Width = new GridLength(0);

			if (_model.TriggerParameterRoot != null)
            {
				TriggerPointsEditor.Parameter = _model.TriggerParameterRoot;
				TriggerPointsEditor.IsTuningMode = true;
				// Removing before adding keeps one subscription although Load runs many times;
				// otherwise each reload would add a handler and one click would run it repeatedly.
				TriggerPointsEditor.ButtonClicked -= new TriggerPointsEditor.ParameterEventHandler(triggerPointsEditor_ButtonClicked);
				TriggerPointsEditor.ButtonClicked += new TriggerPointsEditor.ParameterEventHandler(triggerPointsEditor_ButtonClicked);

				_model.TriggerParameterRoot.ArrayCountChanged -= new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);
				_model.TriggerParameterRoot.ArrayCountChanged += new Parameter.ArrayCountChangedEventHandler(TriggerParameterRoot_ArrayCountChanged);

			}
        }

		private void TriggerParameterRoot_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
		{
			// Dispatcher.Invoke runs Load synchronously on the application's UI thread, where the
			// editor and grid are updated.
			Application.Current.Dispatcher.Invoke(() =>
			{
				this.Load();
			});
		}

		private void triggerPointsEditor_ButtonClicked(object sender, Parameter p)
		{
			if (p != null)
			{
					Column2.Width = GridLength.Auto;
					// The model is updated first so the region entry for p exists and is current
					// before the grid shows p.
					_model.SetCurrentTriggerParameter(p);
					DataTreeGrid.Parameters = new Parameter[] { p };


			}
		}

		public override void OnCreate()
		{
			_model = this.Model as GTMModel;
			GTMBlock mod = _model.Module as GTMBlock;
			if (mod != null)
			{
				//show for Mono pipe
				if (mod.Pipeline == ParameterConfig.SelectorGroup.Mono)
				{
					buttonLoadImage.Visibility = System.Windows.Visibility.Visible;
					buttonSimulate.Visibility = System.Windows.Visibility.Visible;
				}
			}
			// The load and simulate buttons are made visible for the Mono pipeline and, on a
			// "Spectra580" project, for Merged; otherwise their visibility is left as declared
			// elsewhere.
			if (ChromatixMain.Instance.Project != null)
			{
				if (ChromatixMain.Instance.Project.ISPName == "Spectra580")
				{
					if (mod.Pipeline == ParameterConfig.SelectorGroup.Merged)
					{
						buttonLoadImage.Visibility = System.Windows.Visibility.Visible;
						buttonSimulate.Visibility = System.Windows.Visibility.Visible;
					}
				}
			}

			Load();
		}

		public override void OnSessionChanged(ISessionService session)
        {
            this.Load();
        }

        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool bWindowNotOpen = true;
            if (_model.Data.RegionData.DataWindow != null)
            {
                // Reads Window's non-public IsDisposed property by reflection; true means the
                // earlier window is gone, so a new one is made, while an open window makes the
                // click do nothing.
                bWindowNotOpen = (bool)typeof(Window).GetProperty("IsDisposed",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(_model.Data.RegionData.DataWindow);
            }
            if ((_model.Data.RegionData.DataWindow == null )|| (bWindowNotOpen == true))
            {
                // The window is stored on the current region, so each region keeps its own 300 by
                // 600 window.
                Window window = new Window();
                _model.Data.RegionData.DataWindow = window;
                ParameterTreeDataGrid dataTreeGridFW = new ParameterTreeDataGrid();
                dataTreeGridFW.Parameters = new Parameter[] { _model.Data.RegionData.RegionParameter };

                window.Content = dataTreeGridFW;
                window.Width = 300;
                window.Height = 600;
                window.Show();
            }
        }

		private void buttonLoadImage_Click(object sender, RoutedEventArgs e)
		{
			// Uses the current region's parameter; a null result leaves the previously loaded
			// image in place.
			ChromatixCommon.ChromatixImage image = Service.ISP.loadImage(this.Module, ImageFileFormat.Tiff, ImageType.Unprocessed, _model.Data.RegionData.RegionParameter, true, false, true, ImageDataFormat.Bayer);
			if (image != null)
			{
				_model.Data.Image = image;
			}
		}

		private void buttonSimulate_Click(object sender, RoutedEventArgs e)
		{
			(_model.Module as GTMBlock).SetupAndRunSimulation(_model.Data.Image, _model.Data.RegionData.RegionParameter, true);
		}
	}
}
