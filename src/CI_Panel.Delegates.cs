/*
 * Declares nested delegate signatures; none return a value, and only ShowError carries data, a
 * single string.
 */
namespace CIPanel {
    using System.Windows.Forms;

    public partial class CI_Panel : UserControl {
        public delegate void GetParameters();
        public delegate void SaveParasEventHandler();
        public delegate void ShowError(string errorInfo);
    }
}
