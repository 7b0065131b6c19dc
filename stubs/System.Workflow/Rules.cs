// Stand-in for WF3's rule engine (System.Workflow.Activities.Rules): it reads a condition from the
// workflow's embedded RuleDefinitions markup and evaluates only a primitive Boolean expression.
namespace System.Workflow.Activities.Rules
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Xml.Linq;

    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        /// <summary>
        /// Reads the resource "full name of the root workflow's type.rules" and evaluates the
        /// RuleExpressionCondition named ConditionName.
        /// </summary>
        public override bool Evaluate(Activity activity, IServiceProvider provider)
        {
            Activity root = activity;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Type type = root.GetType();
            string resourceName = type.FullName + ".rules";
            XElement definitions;
            using (Stream stream = type.Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("The rules resource " + resourceName + " is missing.");
                }
                definitions = XElement.Load(stream);
            }
            foreach (XElement condition in definitions.Descendants())
            {
                if (condition.Name.LocalName == "RuleExpressionCondition" && (string)condition.Attribute("Name") == this.ConditionName)
                {
                    return this.EvaluateExpression(condition);
                }
            }
            throw new InvalidOperationException("The rules resource " + resourceName + " has no condition " + this.ConditionName + ".");
        }

        private bool EvaluateExpression(XElement condition)
        {
            XElement expression = condition.Elements().First().Elements().First();
            if (expression.Name.LocalName == "CodePrimitiveExpression")
            {
                XElement value = expression.Elements().First().Elements().First();
                if (value.Name.LocalName == "Boolean")
                {
                    return bool.Parse(value.Value);
                }
            }
            throw new NotSupportedException("Condition " + this.ConditionName + " is not a primitive Boolean expression; this stand-in evaluates no other.");
        }
    }
}
