/*
 * The application's shared parameter types for a counter-input task: the sample settings
 * (SampParam), the trigger settings (TriggerParam, which the counter-input panel only passes
 * along), and one channel's settings (CI_ChannelConfig_Paras) with a value-type group for each
 * measurement kind. Only the group of the chosen kind has bEnable set.
 */
using ArtTechnology.ArtDAQ;

namespace CommonUtility
{
    /// <summary>
    /// 采样参数
    /// </summary>
    public class SampParam
    {
        /// <summary>采样模式（1采样、N采样、连续采样）</summary>
        public SampleQuantityMode sampleMode;
        /// <summary>每通道样本数</summary>
        public int samplePerChan;
        /// <summary>采样率</summary>
        public double sampleRate;
        /// <summary>采样时钟源，如"/Dev1/PFI0"；空串表示未设置</summary>
        public string clkSource = "";
        /// <summary>采样时钟有效边沿</summary>
        public SampleClockActiveEdge edge;
        /// <summary>时钟类型：0 隐含时钟，其它 采样时钟</summary>
        public int clkType;
        /// <summary>读取超时（秒）</summary>
        public double timeout;
    }

    /// <summary>
    /// 触发参数（计数器输入任务不使用触发，仅随配置文件传递）
    /// </summary>
    public class TriggerParam
    {
    }

    /// <summary>
    /// 边沿计数参数
    /// </summary>
    public struct CI_CountEdge_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>计数初值</summary>
        public uint initVal;
        /// <summary>计数边沿</summary>
        public CICountEdgesActiveEdge countEdge;
        /// <summary>计数方向</summary>
        public CICountEdgesCountDirection countDir;
    }

    /// <summary>
    /// 频率测量参数
    /// </summary>
    public struct CI_Freq_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>最小值</summary>
        public double minVal;
        /// <summary>最大值</summary>
        public double maxVal;
        /// <summary>单位</summary>
        public CIFrequencyUnits units;
        /// <summary>起始边沿</summary>
        public CIFrequencyStartingEdge startEdge;
        /// <summary>测量方法</summary>
        public CIFrequencyMeasurementMethod measMethod;
        /// <summary>测量时间（秒）</summary>
        public double measTime;
        /// <summary>除数</summary>
        public uint divisor;
    }

    /// <summary>
    /// 半周期测量参数
    /// </summary>
    public struct CI_SemiPeriod_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>最小值</summary>
        public double minVal;
        /// <summary>最大值</summary>
        public double maxVal;
        /// <summary>单位</summary>
        public CISemiPeriodUnits unit;
    }

    /// <summary>
    /// 两边沿间隔测量参数
    /// </summary>
    public struct CI_TwoEdgeSep_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>最小值</summary>
        public double minVal;
        /// <summary>最大值</summary>
        public double maxVal;
        /// <summary>单位</summary>
        public CITwoEdgeSeparationUnits unit;
        /// <summary>第一个边沿</summary>
        public CITwoEdgeSeparationFirstEdge edge1;
        /// <summary>第二个边沿</summary>
        public CITwoEdgeSeparationSecondEdge edge2;
    }

    /// <summary>
    /// 脉冲宽度测量参数
    /// </summary>
    public struct CI_Pulse_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>最小值</summary>
        public double minVal;
        /// <summary>最大值</summary>
        public double maxVal;
        /// <summary>单位</summary>
        public CIPulseTimeUnits unit;
    }

    /// <summary>
    /// 线位置（线性编码器）测量参数
    /// </summary>
    public struct CI_LineEncoder_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>解码类型</summary>
        public CIEncoderDecodingType encodingType;
        /// <summary>Z索引使能：1 使能，0 禁止</summary>
        public int ZiEnable;
        /// <summary>Z索引值</summary>
        public double ZidxVal;
        /// <summary>Z索引相位</summary>
        public CIEncoderZIndexPhase ZiIndexPhase;
        /// <summary>单位</summary>
        public CILinearEncoderUnits unit;
        /// <summary>每脉冲距离</summary>
        public double distPerPulse;
        /// <summary>初始位置</summary>
        public double initialPos;
    }

    /// <summary>
    /// 角度位置（角度编码器）测量参数
    /// </summary>
    public struct CI_AngEncoder_Paras
    {
        /// <summary>是否启用</summary>
        public bool bEnable;
        /// <summary>解码类型</summary>
        public CIEncoderDecodingType encodingType;
        /// <summary>Z索引使能：1 使能，0 禁止</summary>
        public int ZiEnable;
        /// <summary>Z索引值</summary>
        public double ZidxVal;
        /// <summary>Z索引相位</summary>
        public CIEncoderZIndexPhase ZiIndexPhase;
        /// <summary>单位</summary>
        public CIAngularEncoderUnits unit;
        /// <summary>每转脉冲数</summary>
        public uint pulsePerRev;
        /// <summary>初始角度</summary>
        public double initAngle;
    }

    /// <summary>
    /// 计数器输入通道参数
    /// </summary>
    public class CI_ChannelConfig_Paras
    {
        /// <summary>物理通道名，如"Dev1/ctr0"</summary>
        public string channelName = string.Empty;
        /// <summary>通道别名（测量类型，如"频率"）</summary>
        public string channelAnotherName = string.Empty;
        /// <summary>通道所属设备类型，如"SIM"</summary>
        public string devTypeChannel = string.Empty;

        /// <summary>边沿计数参数</summary>
        public CI_CountEdge_Paras countEdgeParam;
        /// <summary>频率测量参数</summary>
        public CI_Freq_Paras freqParam;
        /// <summary>半周期测量参数</summary>
        public CI_SemiPeriod_Paras semiperiodParam;
        /// <summary>两边沿间隔测量参数</summary>
        public CI_TwoEdgeSep_Paras twoEdgeSepParam;
        /// <summary>脉冲宽度测量参数</summary>
        public CI_Pulse_Paras pulseParam;
        /// <summary>线位置测量参数</summary>
        public CI_LineEncoder_Paras lineEncoderParam;
        /// <summary>角度位置测量参数</summary>
        public CI_AngEncoder_Paras angEncoderParam;
    }
}
