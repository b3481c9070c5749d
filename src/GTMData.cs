/*
 * Keeps per-trigger-point state for the GTM view. It holds a list of RegionData entries keyed by
 * parameter path, a current entry and a loaded image. When a trigger parameter is selected,
 * SetCurrentTriggerParameter looks up the entry for the parameter's path, creating and appending
 * one if none exists. It then makes that entry current and stores the parameter in it. Each
 * RegionData also remembers the window the view opened to show its parameter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Windows;
using Utilities;
using ChromatixCommon;
using ChromatixFramework;
namespace GTM    //GTM block
{
    public class RegionData
    {    
        protected ParameterBase m_ParameterBase = null;
        Parameter m_RegionParameter;

        /// <summary>
        /// Lookup key for GTMData.GetRegionData, compared by exact string equality.
        /// </summary>
        string m_RegionPath = null;
        Window m_DataWindow = null;


        public RegionData()
        {
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Stores the parameter and logs the three version numbers only when p is non-null; a null
        /// p leaves the earlier parameter in place and logs nothing.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;
                ChromatixFramework.ChromatixMain.Log(string.Format("module version info, {0} = {1}, {2} = {3}, {4} = {5}", "nMajor", nMajor, "nMinjor", nMinor, "Patch", Patch));
            }
        }
        public ParameterBase ParameterBase
        {
            get
            {
                return m_ParameterBase;
            }
            set
            {
                m_ParameterBase = value;
            }
        }
        public Parameter RegionParameter
        {
            get
            {
                return m_RegionParameter;
            }
            set
            {
                m_RegionParameter = value;
            }
        }
        public string RegionPath
        {
            get
            {
                return m_RegionPath;
            }
            set
            {
                m_RegionPath = value;
            }
        }
        public Window DataWindow
        {
            get
            {
                return m_DataWindow;
            }
            set
            {
                m_DataWindow = value;
            }
        }
    }
    public class GTMData : INotifyPropertyChanged
    {
        // Data for a GTM block.
    
        protected RegionData m_RegionData;
        /// <summary>
        /// CreateRegionData appends only when no entry with the same path exists, so one entry is
        /// kept per path.
        /// </summary>
        protected List<RegionData> m_RegionDataList;
        private ChromatixCommon.ChromatixImage m_Image;


        public GTMData()
        {
            // This first entry sits outside the list with a null path and parameter, so
            // RegionParameter stays null until a trigger point is selected.
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~GTMData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        /// <summary>
        /// PropertyChanged event to use for databinding
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinor, int Patch)
        {
            if (p != null)
            {
                // Reuses the entry for this path, so selecting the same trigger point again
                // returns the same RegionData, with its parameter and open window.
                RegionData rd = GetRegionData(p.Path);
                if (rd == null)
                {
                    rd = CreateRegionData(p.Path);
                    if (rd == null)
                    {
                        return;
                    }
                }

                // Makes the entry current so the RegionData property, which the view reads for its
                // window and parameter, follows the selection.
                m_RegionData = rd;

                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinor, Patch);
            }
        }
        public RegionData CreateRegionData(string RegionPath)
        {
            // This also changes the current entry. Example: with "A" listed, CreateRegionData("B")
            // appends B and makes it current; CreateRegionData("A") then makes A current without
            // appending.
            m_RegionData = GetRegionData(RegionPath);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;
                m_RegionDataList.Add(m_RegionData);
            }
            return m_RegionData;
        }
        /// <summary>
        /// Linear scan that returns the first entry whose path equals RegionPath, or null for a
        /// null or empty list or no match.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
            {
                foreach (RegionData rd in m_RegionDataList)
                {
                    if (rd.RegionPath == RegionPath)
                    {
                        return rd;
                    }
                }
            }
            return null;
        }
        public RegionData RegionData
        {
            get
            {
                return m_RegionData;
            }
            set
            {
                m_RegionData = value;
            }
        }
        /// <summary>
        /// Set by the view's load button and passed to the simulation; it stays null until a load
        /// returns an image.
        /// </summary>
        public ChromatixCommon.ChromatixImage Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
            }
        }
    }
}
