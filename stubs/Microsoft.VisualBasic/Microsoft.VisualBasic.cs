// Stand-in for the parts of Microsoft.VisualBasic.dll that the scheduler calls
// (Debian's Mono has none, and no registry serves one for .NET Framework).
using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    /// <summary>
    /// The message box styles used: the low bits pick the buttons, the next ones the icon
    /// </summary>
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        Critical = 16
    }

    public static class Interaction
    {
        /// <summary>
        /// Shows a message box with the buttons and icon that the style asks for
        /// </summary>
        public static void MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            // This stub returns nothing, unlike Visual Basic's MsgBox, which returns the
            // MsgBoxResult of the button pressed.
            MessageBox.Show(Convert.ToString(Prompt), Convert.ToString(Title),
                (MessageBoxButtons)((int)Buttons & 0x7), (MessageBoxIcon)((int)Buttons & 0x70));
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }

    public static class Information
    {
        /// <summary>
        /// The highest index of the array's first dimension
        /// </summary>
        public static int UBound(Array Array)
        {
            return Array.GetUpperBound(0);
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}
