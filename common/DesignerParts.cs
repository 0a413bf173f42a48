/*
 * Builds menu items and fixed-size buttons with their click handlers already attached, ready for a
 * designer to add to its controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// The menu items and buttons both designers make, each with its click handler.
    /// </summary>
    internal static class DesignerParts
    {
        /// <summary>
        /// Sub-items become the drop-down entries. A null click attaches no handler, which suits a
        /// parent menu that only opens its drop-down.
        /// </summary>
        internal static ToolStripMenuItem NewMenu(string text, System.EventHandler click, params ToolStripItem[] items)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.DropDownItems.AddRange(items);
            if (click != null) item.Click += click;
            return item;
        }

        /// <summary>
        /// Every button gets the same 100 by 25 size, so callers choose only name, text and
        /// position.
        /// </summary>
        internal static Button NewButton(string name, string text, int left, int top, System.EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(left, top), Size = new Size(100, 25) };
            button.Click += click;
            return button;
        }
    }
}
