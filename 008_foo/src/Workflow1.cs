/*
 * A sequential Windows Workflow Foundation workflow whose constructor runs InitializeComponent,
 * which binds the workflow's own Initialized and Completed events by name and path to members of
 * this class. Handlers for Workflow1_Completed1 live in the dependency property store rather than
 * a backing field.
 */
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
namespace foo
{
    [WorkflowMarkupSource(
        "C:\\Myfile.xoml",
        "7EBE3DEA92BA557A08612F99CA8686C3")]
    public class Workflow1 : SequentialWorkflowActivity
    {
        /// <summary>
        /// Target of the Initialized binding, resolved by its name "Workflow1_Initialized1".
        /// </summary>
        public EventHandler Workflow1_Initialized1;
        [ValidationOptionAttribute(ValidationOption.Optional), Category("Handlers"), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible), BrowsableAttribute(true)]
        public event System.EventHandler Workflow1_Completed1
        {
            // Synchronized makes add and remove lock the instance.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                base.AddHandler(Workflow1_Completed1Event, value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                base.RemoveHandler(Workflow1_Completed1Event, value);
            }
        }
        public Workflow1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Bindings are set only between enabling and disabling CanModifyActivities.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            // 
            // activitybind1
            // 
            activitybind1.Name = "Workflow1";
            activitybind1.Path = "Workflow1_Initialized1";
            // 
            // activitybind2
            // 
            activitybind2.Name = "Workflow1";
            activitybind2.Path = "Workflow1_Completed1";
            // 
            // Workflow1
            // 
            this.Name = "Workflow1";
            this.SetBinding(System.Workflow.Activities.SequentialWorkflowActivity.InitializedEvent, activitybind1);
            this.SetBinding(System.Workflow.Activities.SequentialWorkflowActivity.CompletedEvent, activitybind2);
            this.CanModifyActivities = false;
        }
        /// <summary>
        /// The registered name matches the bound path "Workflow1_Completed1", so the Completed
        /// binding resolves to this event.
        /// </summary>
        public static DependencyProperty Workflow1_Completed1Event = DependencyProperty.Register("Workflow1_Completed1", typeof(System.EventHandler), typeof(Workflow1));
    }
}
