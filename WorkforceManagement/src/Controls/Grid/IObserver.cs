/*
 * Declares an observer whose Update takes a subject and data and returns a Boolean.
 */
using System;

namespace WorkforceManagement.Controls.Grid {
    public interface IObserver {
        Boolean Update(object subject, object data);
    }
}
