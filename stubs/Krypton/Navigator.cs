// Stand-in for the Krypton Navigator (ComponentFactory.Krypton.Navigator), written from the
// project's callers: a navigator is a TabControl and a page a TabPage whose Text is its caption.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Navigator
{
    public class KryptonNavigator : TabControl
    {
    }

    public class KryptonPage : TabPage
    {
    }
}
