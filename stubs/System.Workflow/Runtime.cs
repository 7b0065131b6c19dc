// Stand-in for WF3's workflow engine (System.Workflow.Runtime): it creates a workflow, runs it to its
// end on the calling thread and reports how it ended.
namespace System.Workflow.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Workflow.ComponentModel;

    public class WorkflowRuntime
    {
        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        /// <summary>
        /// Creates the workflow and sets each named argument on its public property of that name.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                PropertyInfo property = workflowType.GetProperty(argument.Key);
                if (property == null)
                {
                    throw new ArgumentException(workflowType.Name + " has no property " + argument.Key + ".", "namedArgumentValues");
                }
                property.SetValue(workflow, argument.Value);
            }
            return new WorkflowInstance(this, workflow);
        }

        internal void OnCompleted(Activity workflow)
        {
            WorkflowCompletedEventArgs e = new WorkflowCompletedEventArgs();
            foreach (PropertyInfo property in workflow.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                e.OutputParameters[property.Name] = property.GetValue(workflow);
            }
            if (this.WorkflowCompleted != null)
            {
                this.WorkflowCompleted(this, e);
            }
        }

        internal void OnTerminated(Exception exception)
        {
            WorkflowTerminatedEventArgs e = new WorkflowTerminatedEventArgs();
            e.Exception = exception;
            if (this.WorkflowTerminated != null)
            {
                this.WorkflowTerminated(this, e);
            }
        }
    }

    public class WorkflowInstance
    {
        private WorkflowRuntime runtime;
        private Activity workflow;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity workflow)
        {
            this.runtime = runtime;
            this.workflow = workflow;
        }

        public Activity GetWorkflowDefinition()
        {
            return this.workflow;
        }

        /// <summary>
        /// Runs the workflow to its end, then raises WorkflowCompleted, or WorkflowTerminated with
        /// the exception that stopped it.
        /// </summary>
        public void Start()
        {
            // The workflow runs on the calling thread and both events fire before Start returns;
            // in WF3, Start returns at once and the workflow and its completion events run later
            // on a scheduler thread.
            try
            {
                this.workflow.Execute();
            }
            catch (Exception exception)
            {
                this.runtime.OnTerminated(exception);
                return;
            }
            this.runtime.OnCompleted(this.workflow);
        }
    }

    public class WorkflowCompletedEventArgs : EventArgs
    {
        private Dictionary<string, object> outputParameters = new Dictionary<string, object>();

        public Dictionary<string, object> OutputParameters
        {
            get
            {
                return this.outputParameters;
            }
        }
    }

    public class WorkflowTerminatedEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
    }
}
