/*
 * Lists five private targets inside TonemapWindow2: R, G, B, White and Black.
 */
using System.Windows.Forms;
using System.Management;
using ComponentFactory.Krypton.Toolkit;

namespace com.rensaro
{
    public partial class TonemapWindow2 : KryptonForm
    {
        private enum RGBWB
        {
            R,
            G,
            B,
            White,
            Black,
        };
    }
}
