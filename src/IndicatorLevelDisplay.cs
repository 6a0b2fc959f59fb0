/*
 * Pairs a display name with an IndicatorLevels instance and exposes its five threshold levels as
 * flat properties for display or editing.
 */
namespace ZenveNix
{
    class IndicatorLevelDisplay
    {
        IndicatorLevels _indicatorLevels;

        public IndicatorLevelDisplay(string name, IndicatorLevels levels)
        {
            IndicatorName = name;
            _indicatorLevels = levels;
        }
        public string IndicatorName { get; set; }
        /// <summary>
        /// Each level setter writes straight into the stored _indicatorLevels, so edits made here
        /// change that instance rather than a separate copy of its values.
        /// </summary>
        public int Green { get { return _indicatorLevels.Green; } set { _indicatorLevels.Green = value; } }
        public int Yellow { get { return _indicatorLevels.Yellow; } set { _indicatorLevels.Yellow = value; } }
        public int Orange { get { return _indicatorLevels.Orange; } set { _indicatorLevels.Orange = value; } }
        public int Red { get { return _indicatorLevels.Red; } set { _indicatorLevels.Red = value; } }
        public int Black { get { return _indicatorLevels.Black; } set { _indicatorLevels.Black = value; } }
    }
}
