using System;

namespace WorkforceManagement.Controls.Grid {
    public interface ISubject {
        void Attach(IObserver observer);        // Register observer for notifcation
        void Detach(IObserver observer);        // Deregister observer for notification
        /// <summary>
        /// Returns a Boolean result of the notification to the caller.
        /// </summary>
        Boolean Notify(Object arg);    // Send message of this event occuring
    }
}
