/*
 * Builds a sequential workflow that holds one delay activity. The delay's timeout is bound to a
 * TimeSpan dependency property on the workflow itself, so the value set on that property decides
 * how long the delay waits.
 */
using System;
using System.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
namespace foo
{
[WorkflowMarkupSource("C:\\Myfile.xoml", "FD33D9DD23D55FC4C6B935F5666FDBEF")]
public class Workflow1 : SequentialWorkflowActivity
{
    public Workflow1()
    {
        InitializeComponent();
    }

    #region Designer generated code
    /// <summary>
    /// Sets CanModifyActivities to true while the delay is bound and added as a child, then back to
    /// false.
    /// </summary>
    private void InitializeComponent()
    {
        this.CanModifyActivities = true;
        System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
        this.delayActivity1 = new System.Workflow.Activities.DelayActivity();
        // 
        // activitybind1
        // 
        activitybind1.Name = "Workflow1";
        activitybind1.Path = "delayActivity1_TimeoutDuration1";
        // 
        // delayActivity1
        // 
        this.delayActivity1.Name = "delayActivity1";
        this.delayActivity1.SetBinding(System.Workflow.Activities.DelayActivity.TimeoutDurationProperty, activitybind1);
        // 
        // Workflow1
        // 
        this.Activities.Add(this.delayActivity1);
        this.Name = "Workflow1";
        this.CanModifyActivities = false;
    }

    /// <summary>
    /// Backing store for the bound timeout, which the binding reaches by the name Workflow1 and the
    /// path delayActivity1_TimeoutDuration1.
    /// </summary>
    public static DependencyProperty delayActivity1_TimeoutDuration1Property = DependencyProperty.Register("delayActivity1_TimeoutDuration1", typeof(System.TimeSpan), typeof(foo.Workflow1));

    [Browsable(true), Category("Misc"), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public virtual TimeSpan delayActivity1_TimeoutDuration1
    {
        get
        {
            return ((TimeSpan)(base.GetValue(foo.Workflow1.delayActivity1_TimeoutDuration1Property)));
        }
        set
        {
            base.SetValue(foo.Workflow1.delayActivity1_TimeoutDuration1Property, value);
        }
    }
    #endregion
    private System.Workflow.Activities.DelayActivity delayActivity1;
}
}
