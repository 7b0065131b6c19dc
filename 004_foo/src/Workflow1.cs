/*
 * Builds a sequential workflow with one while loop that runs a code step each pass while the rule
 * condition named "Condition1" holds.
 */
namespace foo
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using Rules=System.Workflow.Activities.Rules;
    
    
    [WorkflowMarkupSource(@"C:\Myfile.xoml", "FB8B103925D2894D4306C3FF0D903CC6")]
    public class Workflow1 : SequentialWorkflowActivity
    {
        private CodeActivity codeActivity1;
        
        private WhileActivity whileActivity1;

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
        }
        public Workflow1()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Activities can only be added while CanModifyActivities is true, so it is set first and
        /// turned off again once the tree is complete.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            Rules.RuleConditionReference whileactivity1_ruleconditionreference1 = new Rules.RuleConditionReference();
                this.codeActivity1 = new CodeActivity();
                this.whileActivity1 = new WhileActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
                this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // whileActivity1
            // 
            this.whileActivity1.Activities.Add(this.codeActivity1);
            whileactivity1_ruleconditionreference1.ConditionName = "Condition1";
                this.whileActivity1.Condition = whileactivity1_ruleconditionreference1;
                this.whileActivity1.Name = "whileActivity1";
            // 
            // Workflow1
            // 
                this.Activities.Add(this.whileActivity1);
                this.Name = "Workflow1";
                this.CanModifyActivities = false;
        }
    }
}
