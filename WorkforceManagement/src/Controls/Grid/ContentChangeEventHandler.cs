/*
 * Declares a content-change handler that passes the sender and the new text.
 */
using System;

namespace WorkforceManagement.Controls.Grid {
    public delegate void ContentChangedEventHandler(object source, String newText);
}
