/*
 * Builds a sequential workflow that holds one empty sequence activity, and binds the workflow's
 * Completed event to its Initialized member.
 */
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

namespace foo
{
    [WorkflowMarkupSource(@"C:\Myfile.xoml", "DF1B9F308DCE3BB8311C4B55CC9687A7")]
    public class Workflow1 : SequentialWorkflowActivity
    {
        private SequenceActivity sequenceActivity1;

        public Workflow1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind completedBind = new System.Workflow.ComponentModel.ActivityBind();
            this.sequenceActivity1 = new SequenceActivity();
            completedBind.Name = "Workflow1";
            completedBind.Path = "Initialized";
            this.sequenceActivity1.Name = "sequenceActivity1";
            this.Activities.Add(this.sequenceActivity1);
            this.Name = "Workflow1";
            this.SetBinding(SequentialWorkflowActivity.CompletedEvent, completedBind);
            this.CanModifyActivities = false;
        }
    }
}
