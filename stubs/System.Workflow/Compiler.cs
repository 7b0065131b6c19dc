// Stand-in for WF3's System.Workflow.ComponentModel.Compiler, .Design and .Serialization: the
// attributes that the parts carry, and the namespaces that they name in using directives.
namespace System.Workflow.ComponentModel.Compiler
{
    using System;

    public enum ValidationOption
    {
        Optional
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ValidationOptionAttribute : Attribute
    {
        public ValidationOptionAttribute(ValidationOption validationOption)
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Design
{
    internal static class NamespaceMarker
    {
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
    internal static class NamespaceMarker
    {
    }
}
