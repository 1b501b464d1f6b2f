// Stand-in for the xcharts chart library: no renderer here, so each call logs its name and arguments.
using UnityEngine;
using UnityEngine.UI;

namespace xcharts
{
    public enum Theme
    {
        Default,
        Light,
        Dark
    }

    public class BaseChart : MaskableGraphic
    {
        void Log(string call, params object[] args)
        {
            Debug.Log(name + " " + call + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>
        /// Nothing is stored, so data added here can't be read back or cleared, unlike xcharts,
        /// where AddData appends a value to the named or indexed serie.
        /// </summary>
        public void AddData(string serieName, float value) { Log("AddData", serieName, value); }
        public void AddData(int serieIndex, float value) { Log("AddData", serieIndex, value); }
        public void AddMultiData(string serieName, float value) { Log("AddMultiData", serieName, value); }
        public void AddMultiData(int serieIndex, float value) { Log("AddMultiData", serieIndex, value); }
        public void UpdateData(string serieName, float value) { Log("UpdateData", serieName, value); }
        public void UpdateData(int serieIndex, float value) { Log("UpdateData", serieIndex, value); }
        public void UpdateData(string serieName, float value, int dataIndex) { Log("UpdateData", serieName, value, dataIndex); }
        public void UpdateData(int serieIndex, float value, int dataIndex) { Log("UpdateData", serieIndex, value, dataIndex); }
        public void UpdateMultiData(string serieName, float value) { Log("UpdateMultiData", serieName, value); }
        public void UpdateMultiData(int serieIndex, float value) { Log("UpdateMultiData", serieIndex, value); }
        public void UpdateMultiData(string serieName, float value, int dataIndex) { Log("UpdateMultiData", serieName, value, dataIndex); }
        public void UpdateMultiData(int serieIndex, float value, int dataIndex) { Log("UpdateMultiData", serieIndex, value, dataIndex); }
        public void ClearAllData() { Log("ClearAllData"); }
        public void UpdateTheme(Theme theme) { Log("UpdateTheme", theme); }
        public void RefreshChart() { Log("RefreshChart"); }
    }

    public class BaseAxesChart : BaseChart
    {
    }

    public class LineChart : BaseAxesChart
    {
    }
}
