/*
 * Runs a sequential workflow that first waits on a delay and then runs a code step. The delay's
 * timeout and its timeout-initialization handler are bound by name to the dependency property and
 * event declared here, so the delay takes its duration from this workflow instance.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;

namespace foo
{
    [WorkflowMarkupSourceAttribute("C:\\Myfile.xoml", "71443325CE154230AF3BE7006251F4EF")]
    public partial class Workflow1 : SequentialWorkflowActivity
    {
        /// <summary>
        /// Registered under the same name as the delay's timeout binding path, so renaming either
        /// one breaks the binding.
        /// </summary>
        public static DependencyProperty delayActivity1_TimeoutDuration1Property = DependencyProperty.Register("delayActivity1_TimeoutDuration1", typeof(TimeSpan), typeof(Workflow1));
        public static DependencyProperty delayActivity1_InitializeTimeoutDuration1Event = DependencyProperty.Register("delayActivity1_InitializeTimeoutDuration1", typeof(EventHandler), typeof(Workflow1));

        /// <summary>
        /// Bound by name as the workflow's Completed handler, so the field name must stay as it is.
        /// </summary>
        public EventHandler Workflow1_Completed1;

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Category("Misc")]
        [Browsable(true)]
        public TimeSpan delayActivity1_TimeoutDuration1
        {
            get
            {
                // Reads the value from this instance's dependency property store, which the bound
                // delay also reads.
                return (TimeSpan)this.GetValue(delayActivity1_TimeoutDuration1Property);
            }
            set
            {
                this.SetValue(delayActivity1_TimeoutDuration1Property, value);
            }
        }

        [Category("Handlers")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public event EventHandler delayActivity1_InitializeTimeoutDuration1
        {
            add
            {
                // Handlers are kept in the dependency property store, where the binding on the
                // delay's initialize-timeout event reaches them.
                base.AddHandler(delayActivity1_InitializeTimeoutDuration1Event, value);
            }
            remove
            {
                base.RemoveHandler(delayActivity1_InitializeTimeoutDuration1Event, value);
            }
        }

        public Workflow1()
        {
            InitializeComponent();
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
        }
    }
}
