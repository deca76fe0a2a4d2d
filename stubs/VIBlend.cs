// Stand-in for the commercial VIBlend WinForms control library, which is not served by any
// registry: only the members this program calls, built on the standard Windows Forms CheckBox.

namespace VIBlend.UI
{
    /// <summary>
    /// The program only names this namespace in a using directive. A namespace exists in an
    /// assembly only through a type, so this empty one is here for that.
    /// </summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace VIBlend.Utilities
{
    /// <summary>
    /// Colour theme of a control. The program only casts numbers to it, so no names are defined.
    /// </summary>
    public enum VIBLEND_THEME
    {
    }
}

namespace VIBlend.WinForms.Controls
{
    using System.Windows.Forms;
    using VIBlend.Utilities;

    /// <summary>
    /// A plain CheckBox. The theme is kept but not drawn: the box keeps the standard look.
    /// </summary>
    public class vCheckBox : CheckBox
    {
        public VIBLEND_THEME VIBlendTheme { get; set; }
    }
}
