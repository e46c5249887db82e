/*
 * Task kind codes shared by the application's panels. They are plain ints because the panels
 * also pass their own m_channelType in the same places.
 */
namespace CommonUtility
{
    /// <summary>
    /// 任务类型代码
    /// </summary>
    public static class TaskType
    {
        /// <summary>模拟输入电压</summary>
        public const int AI_VOLTAGE = 0;
        /// <summary>计数器边沿计数</summary>
        public const int COUNTER_COUNTEDGES = 8;
        /// <summary>计数器频率测量</summary>
        public const int COUNTER_FREQ = 9;
        /// <summary>计数器半周期测量</summary>
        public const int COUNTER_PERIOD = 11;
        /// <summary>计数器两边沿间隔测量</summary>
        public const int COUNTER_TWOEDGESEP = 12;
        /// <summary>计数器脉冲宽度测量</summary>
        public const int COUNTER_PULSE = 13;
        /// <summary>计数器线位置测量</summary>
        public const int COUNTER_LINENCODER = 14;
        /// <summary>计数器角度位置测量</summary>
        public const int COUNTER_ANGENCODER = 15;
    }
}
