extern alias part001;
extern alias part005;
extern alias part006;
extern alias part007;

namespace foo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using Xunit;

    /// <summary>
    /// Runs each part through WorkflowRuntime, as the host does, and records what its handlers saw.
    /// </summary>
    public class WorkflowTests
    {
        private List<string> calls = new List<string>();
        private WorkflowCompletedEventArgs completed;
        private Exception terminated;

        [Fact]
        public void Part001WaitsForTheTimeoutHandedIn()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters["delayActivity1_TimeoutDuration1"] = TimeSpan.FromMilliseconds(300);
            Stopwatch watch = Stopwatch.StartNew();
            this.Run(this.Create(typeof(part001::foo.Workflow1), parameters));
            Assert.InRange(watch.ElapsedMilliseconds, 300, 5000);
            Assert.Equal(TimeSpan.FromMilliseconds(300), this.completed.OutputParameters["delayActivity1_TimeoutDuration1"]);
        }

        [Fact]
        public void Part005CallsInitializedSubscribersAtStartAndThroughTheCompletedBinding()
        {
            WorkflowInstance instance = this.Create(typeof(part005::foo.Workflow1), new Dictionary<string, object>());
            ((SequentialWorkflowActivity)instance.GetWorkflowDefinition()).Initialized += this.OnInitialized;
            this.Run(instance);
            Assert.Equal(new string[] { "Initialized", "Initialized" }, this.calls);
        }

        [Fact]
        public void Part006WithoutATimeoutCompletesAtOnce()
        {
            Stopwatch watch = Stopwatch.StartNew();
            this.Run(this.Create(typeof(part006::foo.Workflow1), new Dictionary<string, object>()));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 1000);
            Assert.Equal(TimeSpan.Zero, this.completed.OutputParameters["delayActivity1_TimeoutDuration1"]);
        }

        [Fact]
        public void Part007RunsItsCodeActivityAndCompletes()
        {
            this.Run(this.Create(typeof(part007::foo.Workflow1), new Dictionary<string, object>()));
            Assert.Empty(this.completed.OutputParameters);
        }

        private WorkflowInstance Create(Type workflowType, Dictionary<string, object> parameters)
        {
            WorkflowRuntime runtime = new WorkflowRuntime();
            runtime.WorkflowCompleted += this.OnWorkflowCompleted;
            runtime.WorkflowTerminated += this.OnWorkflowTerminated;
            return runtime.CreateWorkflow(workflowType, parameters);
        }

        private void Run(WorkflowInstance instance)
        {
            instance.Start();
            Assert.Null(this.terminated);
            Assert.NotNull(this.completed);
        }

        private void OnInitialized(object sender, EventArgs e)
        {
            this.calls.Add("Initialized");
        }

        private void OnWorkflowCompleted(object sender, WorkflowCompletedEventArgs e)
        {
            this.completed = e;
        }

        private void OnWorkflowTerminated(object sender, WorkflowTerminatedEventArgs e)
        {
            this.terminated = e.Exception;
        }
    }
}
