/*
 * Defines a sequential workflow with a single code activity whose handler does nothing; the
 * constructor builds that one-step activity tree.
 */
namespace foo
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Compiler;
    [WorkflowMarkupSource("C:\\Myfile.xoml", "2BDD12B870773566A850E2AD13677FB5")]
    public class Workflow1 : SequentialWorkflowActivity
    {
        private CodeActivity codeActivity1;
        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {}
        public Workflow1()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Activities may only be added while CanModifyActivities is true, so it is switched on for
        /// the Add and back off afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.codeActivity1 = new CodeActivity();
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            this.Activities.Add(this.codeActivity1);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }
    }
}
