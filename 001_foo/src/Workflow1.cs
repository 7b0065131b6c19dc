/*
 * Defines a sequential workflow with one delay activity whose timeout is bound to a dependency
 * property on the workflow. Setting that property therefore sets how long the delay waits. The
 * constructor builds the activity tree once through InitializeComponent.
 */
#pragma warning disable 1591

namespace foo
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    
    [WorkflowMarkupSourceAttribute("C:\\Myfile.xoml", "FD33D9DD23D55FC4C6B935F5666FDBEF")]
    public class Workflow1 : SequentialWorkflowActivity
    {
        private DelayActivity delayActivity1;
        
        [BrowsableAttribute(true)]
        [CategoryAttribute("Misc")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public System.TimeSpan delayActivity1_TimeoutDuration1
        {
            get
            {
                return ((System.TimeSpan)(this.GetValue(Workflow1.delayActivity1_TimeoutDuration1Property)));
            }
            set
            {
                this.SetValue(Workflow1.delayActivity1_TimeoutDuration1Property, value);
            }
        }
        
        /// <summary>
        /// The registered name must match the binding's Path below; if they differ, the delay's
        /// timeout no longer follows this property.
        /// </summary>
        public static DependencyProperty delayActivity1_TimeoutDuration1Property = DependencyProperty.Register("delayActivity1_TimeoutDuration1", typeof(System.TimeSpan), typeof(Workflow1));
        
        public Workflow1()
        {
            this.InitializeComponent();
        }
        
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            this.delayActivity1 = new DelayActivity();
            // activitybind1
            activitybind1.Name = "Workflow1";
            activitybind1.Path = "delayActivity1_TimeoutDuration1";
            // delayActivity1
            this.delayActivity1.Name = "delayActivity1";
            this.delayActivity1.SetBinding(DelayActivity.TimeoutDurationProperty, activitybind1);
            // Workflow1
            this.Activities.Add(this.delayActivity1);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }
    }
}
#pragma warning restore 1591
