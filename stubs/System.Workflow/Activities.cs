// Stand-in for WF3's System.Workflow.Activities: the activities that the parts build their
// workflows from, each run in place on the calling thread.
namespace System.Workflow.Activities
{
    using System;
    using System.Threading;
    using System.Workflow.ComponentModel;

    public class SequenceActivity : CompositeActivity
    {
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
        public static DependencyProperty InitializedEvent = DependencyProperty.Register("Initialized", typeof(EventHandler), typeof(SequentialWorkflowActivity));
        public static DependencyProperty CompletedEvent = DependencyProperty.Register("Completed", typeof(EventHandler), typeof(SequentialWorkflowActivity));

        public event EventHandler Initialized
        {
            add
            {
                this.AddHandler(InitializedEvent, value);
            }
            remove
            {
                this.RemoveHandler(InitializedEvent, value);
            }
        }

        /// <summary>
        /// Raises Initialized, runs the children in order, then raises Completed.
        /// </summary>
        internal override void Execute()
        {
            this.RaiseEvent(InitializedEvent, this, EventArgs.Empty);
            base.Execute();
            this.RaiseEvent(CompletedEvent, this, EventArgs.Empty);
        }
    }

    public class DelayActivity : Activity
    {
        public static DependencyProperty TimeoutDurationProperty = DependencyProperty.Register("TimeoutDuration", typeof(TimeSpan), typeof(DelayActivity));
        public static DependencyProperty InitializeTimeoutDurationEvent = DependencyProperty.Register("InitializeTimeoutDuration", typeof(EventHandler), typeof(DelayActivity));

        public TimeSpan TimeoutDuration
        {
            get
            {
                return (TimeSpan)this.GetValue(TimeoutDurationProperty);
            }
            set
            {
                this.SetValue(TimeoutDurationProperty, value);
            }
        }

        /// <summary>
        /// InitializeTimeoutDuration comes first, so its handlers can still set the timeout.
        /// </summary>
        internal override void Execute()
        {
            this.RaiseEvent(InitializeTimeoutDurationEvent, this, EventArgs.Empty);
            Thread.Sleep(this.TimeoutDuration);
        }
    }

    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        internal override void Execute()
        {
            if (this.ExecuteCode != null)
            {
                this.ExecuteCode(this, EventArgs.Empty);
            }
        }
    }

    public class WhileActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }

        /// <summary>
        /// Runs the children for as long as the condition holds, checking it before each pass.
        /// </summary>
        internal override void Execute()
        {
            while (this.Condition.Evaluate(this, null))
            {
                base.Execute();
            }
        }
    }
}
