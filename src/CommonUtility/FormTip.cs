/*
 * The tip pane that a panel docks below its help pane or floats. It shows a line or two of tips.
 */
namespace CommonUtility
{
    /// <summary>
    /// 提示窗体
    /// </summary>
    public class FormTip : PaneForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormTip() : base("提示", "提示：在通道列表中右键可添加、删除、修改、重命名通道，或折叠通道详细信息。\r\n" +
            "采集过程中修改参数后，采集将按新参数自动重新开始。", 100)
        {
        }
    }
}
