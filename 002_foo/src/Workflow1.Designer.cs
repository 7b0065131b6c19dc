using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace foo
{
    public partial class Workflow1
    {
        /// <summary>
        /// Runs only after delayActivity1 finishes, because the sequence adds the delay first.
        /// </summary>
        private CodeActivity codeActivity1;
        private DelayActivity delayActivity1;

        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind initializeTimeoutBind = new ActivityBind();
            ActivityBind timeoutDurationBind = new ActivityBind();
            ActivityBind completedBind = new ActivityBind();
            this.codeActivity1 = new CodeActivity();
            this.delayActivity1 = new DelayActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            initializeTimeoutBind.Name = "Workflow1";
            initializeTimeoutBind.Path = "delayActivity1_InitializeTimeoutDuration1";
            timeoutDurationBind.Name = "Workflow1";
            timeoutDurationBind.Path = "delayActivity1_TimeoutDuration1";
            // 
            // delayActivity1
            // 
            this.delayActivity1.Name = "delayActivity1";
            this.delayActivity1.SetBinding(DelayActivity.InitializeTimeoutDurationEvent, initializeTimeoutBind);
            this.delayActivity1.SetBinding(DelayActivity.TimeoutDurationProperty, timeoutDurationBind);
            completedBind.Name = "/Self";
            completedBind.Path = "Workflow1_Completed1";
            // 
            // Workflow1
            // 
            this.Activities.Add(this.delayActivity1);
            this.Activities.Add(this.codeActivity1);
            this.Name = "Workflow1";
            this.SetBinding(SequentialWorkflowActivity.CompletedEvent, completedBind);
            this.CanModifyActivities = false;
        }
    }
}
