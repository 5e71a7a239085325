/*
 * Declares a handler that passes the sender and its new System.Drawing colour.
 */
using System.Drawing;

namespace WorkforceManagement.Controls.Grid {
    public delegate void ColourChangeEventHandler(object source, Color newColour);

}
