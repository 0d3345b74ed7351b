/*
 * Holds the current form state, starting at fsEditWebCategory, and raises CurrentStateChanged with
 * the new value on every assignment.
 */
using System;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    public class ApplicationState 
    {
        public ApplicationState()
        {

        }
        
        private eFormState m_CurrentState = eFormState.fsEditWebCategory; 
        public eFormState CurrentState
        {
            get { return m_CurrentState; }
            set
            {
                // There is no equality check, so assigning the same state again still raises the
                // event.
                m_CurrentState = value;
                CurrentStateChangeEventArgs e = new CurrentStateChangeEventArgs(value);
                // The handler is copied to a local first, so a subscriber removed between the null
                // check and the call cannot leave a null delegate to invoke.
                CurrentStateChangeDelegate Handler = this.CurrentStateChanged;
                if (Handler != null)
                {
                    Handler(e);
                }
            }
        }

        public delegate void CurrentStateChangeDelegate(CurrentStateChangeEventArgs p);
        public event CurrentStateChangeDelegate CurrentStateChanged;
        
    }

    public class CurrentStateChangeEventArgs : EventArgs
    {
        private eFormState m_State;
        public CurrentStateChangeEventArgs(eFormState p_State)
        {
            this.m_State = p_State;
        }

        public eFormState State
        {
            get { return m_State; }
            set { m_State = value; }
        }
    }
}
