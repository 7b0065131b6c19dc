/*
 * Runs each workflow part through WorkflowRuntime, as the host does, and records what its handlers
 * saw. Each part's assembly is referenced under its own extern alias, so their identically named
 * foo.Workflow1 types can be used side by side. Create builds a fresh runtime whose handlers store
 * the completion arguments or the terminating exception in fields. Run starts the workflow and
 * asserts that it completed without terminating. The handlers append to calls, so tests can assert
 * the order in which they fired. xUnit builds a new instance of the class for each test, so these
 * fields start empty every time.
 */
extern alias part001;
extern alias part002;
extern alias part003;
extern alias part004;
extern alias part005;
extern alias part006;
extern alias part007;
extern alias part008;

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
        /// <summary>
        /// Set before Run, because OnInitializeTimeoutDuration reaches the running workflow only
        /// through this field.
        /// </summary>
        private part002::foo.Workflow1 workflow002;
        private Exception terminated;

        [Fact]
        public void Part001WaitsForTheTimeoutHandedIn()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters["delayActivity1_TimeoutDuration1"] = TimeSpan.FromMilliseconds(300);
            Stopwatch watch = Stopwatch.StartNew();
            this.Run(this.Create(typeof(part001::foo.Workflow1), parameters));
            // The lower bound shows the delay really waited the 300 ms handed in; the upper bound
            // only guards against a runaway wait.
            Assert.InRange(watch.ElapsedMilliseconds, 300, 5000);
            Assert.Equal(TimeSpan.FromMilliseconds(300), this.completed.OutputParameters["delayActivity1_TimeoutDuration1"]);
        }

        [Fact]
        public void Part002LetsASubscriberSetTheTimeoutJustBeforeTheWait()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Five minutes would break the 5000 ms bound below, so passing shows the zero set in
            // OnInitializeTimeoutDuration took effect before the wait began.
            parameters["delayActivity1_TimeoutDuration1"] = TimeSpan.FromMinutes(5);
            WorkflowInstance instance = this.Create(typeof(part002::foo.Workflow1), parameters);
            this.workflow002 = (part002::foo.Workflow1)instance.GetWorkflowDefinition();
            this.workflow002.delayActivity1_InitializeTimeoutDuration1 += this.OnInitializeTimeoutDuration;
            this.workflow002.Workflow1_Completed1 = this.OnCompleted;
            Stopwatch watch = Stopwatch.StartNew();
            this.Run(instance);
            Assert.InRange(watch.ElapsedMilliseconds, 0, 5000);
            // The subscriber must run before the completion handler, and each must run exactly
            // once.
            Assert.Equal(new string[] { "InitializeTimeoutDuration", "Completed" }, this.calls);
        }

        [Fact]
        public void Part003ChecksCondition1AndCallsItsInitializedFieldAndCompletedSubscribers()
        {
            WorkflowInstance instance = this.Create(typeof(part003::foo.Workflow1), new Dictionary<string, object>());
            part003::foo.Workflow1 workflow = (part003::foo.Workflow1)instance.GetWorkflowDefinition();
            workflow.Workflow1_Initialized1 = this.OnInitialized;
            workflow.Workflow1_Completed1 += this.OnCompleted;
            this.Run(instance);
            Assert.Equal(new string[] { "Initialized", "Completed" }, this.calls);
        }

        [Fact]
        public void Part004ChecksCondition1AndCompletes()
        {
            // Asserts nothing beyond Run itself: the workflow completed and did not terminate.
            this.Run(this.Create(typeof(part004::foo.Workflow1), new Dictionary<string, object>()));
        }

        [Fact]
        public void Part005CallsInitializedSubscribersAtStartAndThroughTheCompletedBinding()
        {
            WorkflowInstance instance = this.Create(typeof(part005::foo.Workflow1), new Dictionary<string, object>());
            ((SequentialWorkflowActivity)instance.GetWorkflowDefinition()).Initialized += this.OnInitialized;
            this.Run(instance);
            // The same handler is expected to run twice within one Start.
            Assert.Equal(new string[] { "Initialized", "Initialized" }, this.calls);
        }

        [Fact]
        public void Part006WithoutATimeoutCompletesAtOnce()
        {
            Stopwatch watch = Stopwatch.StartNew();
            this.Run(this.Create(typeof(part006::foo.Workflow1), new Dictionary<string, object>()));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 1000);
            // Nothing is handed in, so the expected output is TimeSpan.Zero, TimeSpan's default,
            // and the run stays well under a second.
            Assert.Equal(TimeSpan.Zero, this.completed.OutputParameters["delayActivity1_TimeoutDuration1"]);
        }

        [Fact]
        public void Part007RunsItsCodeActivityAndCompletes()
        {
            this.Run(this.Create(typeof(part007::foo.Workflow1), new Dictionary<string, object>()));
            // An empty set means the part's type declares no public instance property, since the
            // runtime collects only declared ones.
            Assert.Empty(this.completed.OutputParameters);
        }

        [Fact]
        public void Part008CallsItsInitializedFieldAndCompletedSubscribers()
        {
            WorkflowInstance instance = this.Create(typeof(part008::foo.Workflow1), new Dictionary<string, object>());
            part008::foo.Workflow1 workflow = (part008::foo.Workflow1)instance.GetWorkflowDefinition();
            workflow.Workflow1_Initialized1 = this.OnInitialized;
            workflow.Workflow1_Completed1 += this.OnCompleted;
            this.Run(instance);
            Assert.Equal(new string[] { "Initialized", "Completed" }, this.calls);
        }

        /// <summary>
        /// Both handlers are attached before the workflow is created, so the results of the later
        /// Start are always recorded.
        /// </summary>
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
            // Checked before completed, so a workflow that threw fails here, on the terminating
            // exception, rather than only as a missing completion.
            Assert.Null(this.terminated);
            Assert.NotNull(this.completed);
        }

        private void OnInitialized(object sender, EventArgs e)
        {
            this.calls.Add("Initialized");
        }

        private void OnInitializeTimeoutDuration(object sender, EventArgs e)
        {
            this.calls.Add("InitializeTimeoutDuration");
            // Raised just before the delay sleeps, so setting zero here cuts the wait from five
            // minutes to none.
            this.workflow002.delayActivity1_TimeoutDuration1 = TimeSpan.Zero;
        }

        private void OnCompleted(object sender, EventArgs e)
        {
            this.calls.Add("Completed");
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
