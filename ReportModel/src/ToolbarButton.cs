/*
 * A toolbar button that cycles through a list of text-and-flag states. An index tracks the current
 * state. NextState advances with wraparound, and CurrentStateIndex clamps bad values to 0. Every
 * state read indexes the list directly, so states must be added before any read.
 */
using System;
using System.Collections.Generic;

namespace ReportModel {
    public class ToolbarButton {
        public int Id {
            get;
            set;
        }
        public string ParameterName {
            get;
            set;
        }
        private List<ToolbarButtonState> m_buttonState = new List<ToolbarButtonState>();
        /// <summary>
        /// Starts at 0, the first state added.
        /// </summary>
        int m_currentState = 0;

        public IEnumerable<ToolbarButtonState> ButtonState {
            get {
                return m_buttonState;
            }
        }

        public void AddState(ToolbarButtonState state) {
            m_buttonState.Add(state);
        }

        /// <summary>
        /// Wraps around: with three states the index goes 0, 1, 2, 0. With no states, the list
        /// indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public ToolbarButtonState NextState() {
            m_currentState++;
            if (m_currentState >= m_buttonState.Count) m_currentState = 0;
            return m_buttonState[m_currentState];
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException while no states have been added.
        /// </summary>
        public ToolbarButtonState CurrentState() {
            return m_buttonState[m_currentState];
        }

        /// <summary>
        /// Returns the state at the index without changing the current index. An index above Count
        /// throws ArgumentException. An index equal to Count, or a negative one, gets
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        public ToolbarButtonState SetToState(int index) {
            if (index > m_buttonState.Count) throw new ArgumentException(string.Format("Invalid Index {0}", index));
            return m_buttonState[index];
        }

        public int CurrentStateIndex {
            get { return m_currentState; }
            // Out-of-range values fall back to 0. For example, setting 5 with three states gives
            // 0.
            set {
                if (value >= 0 && value < m_buttonState.Count) {
                    m_currentState = value;
                } else {
                    m_currentState = 0;
                }
            }
        }
    }

    /// <summary>
    /// One button state: display text and a boolean value, both set at construction.
    /// </summary>
    public class ToolbarButtonState {
        public string Text {
            get;
            set;
        }
        public bool Value {
            get;
            set;
        }

        public ToolbarButtonState(string text, bool value) {
            Text = text;
            Value = value;
        }
    }
}
