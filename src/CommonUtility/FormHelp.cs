/*
 * The help pane that a panel docks above its tip pane or floats. It shows the help of one topic
 * (0: the counter-input panel).
 */
namespace CommonUtility
{
    /// <summary>
    /// 帮助窗体
    /// </summary>
    public class FormHelp : PaneForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="topic">帮助主题：0 计数器输入</param>
        public FormHelp(int topic) : base("帮助", GetHelpText(topic), 300)
        {
        }

        /// <summary>
        /// 取帮助主题的内容
        /// </summary>
        private static string GetHelpText(int topic)
        {
            switch (topic)
            {
                case 0:
                    return "计数器输入\r\n" +
                        "1、选择测量：点击“添加通道”（已有通道时先删除），在弹出的菜单中选择测量类型，如边沿计数、频率、半周期、两边沿间隔、脉冲宽度、线位置或角度位置，再选择计数器通道。\r\n" +
                        "2、设置通道：在通道设置中填写所选测量的参数；在通道列表中右键可修改、重命名或删除通道。\r\n" +
                        "3、设置采样：选择采样模式，填写样本数和采样率，在时钟设置中选择时钟类型、时钟源、有效边沿和超时。\r\n" +
                        "4、运行：点击“运行”开始采集，结果显示在数据区；点击“停止”结束采集，或在下拉菜单中选择中止。";
                default:
                    return "暂无该主题的帮助。";
            }
        }
    }
}
