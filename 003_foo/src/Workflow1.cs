/*
 * Builds a sequential workflow whose only child is a while loop repeating a zero-length delay
 * while the rule condition Condition1 holds, and binds its Initialized and Completed events by
 * name to this class's members.
 */
namespace foo {
    using System;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    
    [WorkflowMarkupSourceAttribute(@"C:\Myfile.xoml", "09A2B9709D2F002A9A1FD75FB8608C84")]
    public class Workflow1 : SequentialWorkflowActivity {
        /// <summary>
        /// Delegate field that the Initialized binding names as its path.
        /// </summary>
        public System.EventHandler Workflow1_Initialized1;
        private System.Workflow.Activities.WhileActivity whileActivity1;
        
        private System.Workflow.Activities.DelayActivity delayActivity1;
        
        public Workflow1() {
            this.InitializeComponent();
        }

        [ValidationOptionAttribute(ValidationOption.Optional)]
        [System.ComponentModel.Category("Handlers")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public event System.EventHandler Workflow1_Completed1 {
            add {
                // Handlers live in the activity's property store under Workflow1_Completed1Event
                // rather than in a field.
                base.AddHandler(Workflow1_Completed1Event, value);
            }
            remove {
                base.RemoveHandler(Workflow1_Completed1Event, value);
            }
        }

        /// <summary>
        /// Tree edits happen only while CanModifyActivities is true; resetting it to false closes
        /// the tree.
        /// </summary>
        private void InitializeComponent() {
            System.Workflow.Activities.Rules.RuleConditionReference whileactivity1_ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            this.CanModifyActivities = true;
            this.whileActivity1 = new System.Workflow.Activities.WhileActivity();
            this.delayActivity1 = new System.Workflow.Activities.DelayActivity();
            // whileActivity1
            this.whileActivity1.Activities.Add(this.delayActivity1);
            whileactivity1_ruleconditionreference1.ConditionName = "Condition1";
            this.whileActivity1.Condition = whileactivity1_ruleconditionreference1;
            this.whileActivity1.Name = "whileActivity1";
            // delayActivity1
            this.delayActivity1.Name = "delayActivity1";
            this.delayActivity1.TimeoutDuration = System.TimeSpan.Zero;
            // activitybind1
            activitybind1.Name = "Workflow1";
            activitybind1.Path = "Workflow1_Initialized1";
            // activitybind2
            activitybind2.Name = "Workflow1";
            activitybind2.Path = "Workflow1_Completed1";
            // Workflow1
            this.Activities.Add(this.whileActivity1);
            this.Name = "Workflow1";
            this.SetBinding(System.Workflow.Activities.SequentialWorkflowActivity.InitializedEvent, activitybind1);
            this.SetBinding(System.Workflow.Activities.SequentialWorkflowActivity.CompletedEvent, activitybind2);
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Same name the Completed binding uses as its path.
        /// </summary>
        public static DependencyProperty Workflow1_Completed1Event = DependencyProperty.Register("Workflow1_Completed1", typeof(System.EventHandler), typeof(foo.Workflow1));
    }
}
