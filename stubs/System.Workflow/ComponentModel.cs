// Stand-in for WF3's System.Workflow.ComponentModel: dependency properties, bindings and the
// activity tree, with only the members that the parts, the host and the tests call.
namespace System.Workflow.ComponentModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;

    public sealed class DependencyProperty
    {
        private static List<DependencyProperty> registered = new List<DependencyProperty>();

        private string name;
        private Type ownerType;

        private DependencyProperty(string name, Type propertyType, Type ownerType)
        {
            this.name = name;
            this.PropertyType = propertyType;
            this.ownerType = ownerType;
        }

        internal Type PropertyType { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty property = new DependencyProperty(name, propertyType, ownerType);
            lock (registered)
            {
                registered.Add(property);
            }
            return property;
        }

        /// <summary>
        /// The property registered under this name by the type or one of its base types, or null.
        /// </summary>
        internal static DependencyProperty FromName(string name, Type type)
        {
            lock (registered)
            {
                for (Type owner = type; owner != null; owner = owner.BaseType)
                {
                    foreach (DependencyProperty property in registered)
                    {
                        if (property.ownerType == owner && property.name == name)
                        {
                            return property;
                        }
                    }
                }
            }
            return null;
        }
    }

    public class DependencyObject
    {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private Dictionary<DependencyProperty, ActivityBind> bindings = new Dictionary<DependencyProperty, ActivityBind>();

        /// <summary>
        /// A bound property gives the bound member's current value; an unset one its type's default.
        /// </summary>
        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            if (this.bindings.TryGetValue(dependencyProperty, out bind))
            {
                return bind.GetRuntimeValue((Activity)this);
            }
            object value;
            if (this.values.TryGetValue(dependencyProperty, out value))
            {
                return value;
            }
            if (dependencyProperty.PropertyType.IsValueType)
            {
                return Activator.CreateInstance(dependencyProperty.PropertyType);
            }
            return null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            this.bindings[dependencyProperty] = bind;
        }

        protected void AddHandler(DependencyProperty dependencyEvent, Delegate value)
        {
            object handlers;
            this.values.TryGetValue(dependencyEvent, out handlers);
            this.values[dependencyEvent] = Delegate.Combine((Delegate)handlers, value);
        }

        protected void RemoveHandler(DependencyProperty dependencyEvent, Delegate value)
        {
            object handlers;
            this.values.TryGetValue(dependencyEvent, out handlers);
            this.values[dependencyEvent] = Delegate.Remove((Delegate)handlers, value);
        }
    }

    public sealed class ActivityBind
    {
        public string Name { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// Name is "/Self", the activity that holds the binding, or else the activity of that name
        /// among it and its parents; Path is a dependency property, field or property of it.
        /// </summary>
        internal object GetRuntimeValue(Activity holder)
        {
            Activity activity = holder;
            if (this.Name != "/Self")
            {
                while (activity != null && activity.Name != this.Name)
                {
                    activity = activity.Parent;
                }
                if (activity == null)
                {
                    throw new InvalidOperationException("The binding of " + holder.Name + " names no activity " + this.Name + ".");
                }
            }
            Type type = activity.GetType();
            DependencyProperty property = DependencyProperty.FromName(this.Path, type);
            if (property != null)
            {
                return activity.GetValue(property);
            }
            FieldInfo field = type.GetField(this.Path);
            if (field != null)
            {
                return field.GetValue(activity);
            }
            PropertyInfo member = type.GetProperty(this.Path);
            if (member != null)
            {
                return member.GetValue(activity);
            }
            throw new InvalidOperationException("The binding of " + holder.Name + " finds no member " + this.Path + " on " + activity.Name + ".");
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        /// <summary>
        /// This stub runs an activity by a direct, parameterless call that returns nothing, whereas
        /// WF3's Execute takes an ActivityExecutionContext, returns an ActivityExecutionStatus and
        /// is scheduled by the runtime.
        /// </summary>
        internal virtual void Execute()
        {
        }

        protected void RaiseEvent(DependencyProperty dependencyEvent, object sender, EventArgs e)
        {
            EventHandler handler = (EventHandler)this.GetValue(dependencyEvent);
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            this.Activities = new ActivityCollection(this);
            this.CanModifyActivities = true;
        }

        public ActivityCollection Activities { get; private set; }

        /// <summary>
        /// While false, Activities refuses new children.
        /// </summary>
        protected internal bool CanModifyActivities { get; set; }

        /// <summary>
        /// Runs the children in the order they were added.
        /// </summary>
        internal override void Execute()
        {
            foreach (Activity activity in this.Activities)
            {
                activity.Execute();
            }
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            if (!this.owner.CanModifyActivities)
            {
                throw new InvalidOperationException("Activities of " + this.owner.Name + " cannot be modified now.");
            }
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public abstract class ActivityCondition
    {
        public abstract bool Evaluate(Activity activity, IServiceProvider provider);
    }
}
