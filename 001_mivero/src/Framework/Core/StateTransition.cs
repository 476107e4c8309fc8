/*
 * Describes a move between two State values and lets listeners subscribe to notifications before
 * and after it. Each notification has its own delegate type, an EventArgs class carrying a pair of
 * ints, a private backing event and a public event whose add and remove forward to that backing
 * event. Nothing here performs the transition or fires the events by itself: callers invoke
 * RaiseOnStateTransitioningEvent and RaiseOnStateTransitionedEvent, and the Tuple they pass
 * reaches handlers unchanged.
 */
using System;

namespace MiveRo.Framework.Core
{
    public class StateTransition
    {
        public State FromState
        {
            get;set;
        }
        public State ToState
        {
            get;set;
        }

        /*转换之前事件*/
        public delegate void OnStateTransitioningEventHandler(object sender, OnStateTransitioningEventArgs e);        
        public class OnStateTransitioningEventArgs : EventArgs
        {
            public OnStateTransitioningEventArgs(Tuple<int, int> x)
            {
                this.x = x;
            }

            public Tuple<int, int> x
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Holds every handler added through OnStateTransitioningEvent; it is null while none is
        /// attached.
        /// </summary>
        private event OnStateTransitioningEventHandler m_oTransitioningHandler;
        public event OnStateTransitioningEventHandler OnStateTransitioningEvent
        {
            add
            {
                m_oTransitioningHandler += value;
            }
            remove
            {
                m_oTransitioningHandler -= value;
            }
        }

        public virtual void RaiseOnStateTransitioningEvent(Tuple<int, int> x)
        {
            // Skips raising when no handler is attached, since invoking a null delegate would
            // throw.
            if (m_oTransitioningHandler != null)
            {
                m_oTransitioningHandler(this, new OnStateTransitioningEventArgs(x));
            }
        }

        /*转换之后的事件*/
        public delegate void OnStateTransitionedEventHandler(object sender, OnStateTransitionedEventArgs e);
        public class OnStateTransitionedEventArgs : EventArgs
        {
            public OnStateTransitionedEventArgs(Tuple<int, int> x)
            {
                this.x = x;
            }

            public Tuple<int, int> x
            {
                get;
                set;
            }
        }


        private event OnStateTransitionedEventHandler m_oTransitionedHandler;
        public event OnStateTransitionedEventHandler OnStateTransitionedEvent
        {
            add
            {
                m_oTransitionedHandler += value;
            }
            remove
            {
                m_oTransitionedHandler -= value;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change how or whether the after-transition notification is
        /// sent.
        /// </summary>
        public virtual void RaiseOnStateTransitionedEvent(Tuple<int, int> x)
        {
            if (m_oTransitionedHandler != null)
            {
                m_oTransitionedHandler(this, new OnStateTransitionedEventArgs(x));
            }
        }     
    }
}
