// Stand-in for Microsoft.Xaml.Behaviors (not served by the registry): only the triggers and the action this suite's XAML uses.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors.Media")]

namespace Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    public class TriggerCollection : Collection<EventTrigger>
    {
        private readonly DependencyObject _owner;
        internal TriggerCollection(DependencyObject owner) { _owner = owner; }

        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(_owner);
        }
    }

    public abstract class TriggerAction : DependencyObject
    {
        public abstract void Invoke(object parameter);
    }

    /// <summary>
    /// Runs its actions each time the named event of the element it is attached to fires.
    /// </summary>
    [ContentProperty(nameof(Actions))]
    public class EventTrigger : DependencyObject
    {
        public string EventName { get; set; }
        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        internal void Attach(DependencyObject element)
        {
            var eventInfo = element.GetType().GetEvent(EventName);
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, GetType().GetMethod(nameof(OnEvent), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (TriggerAction action in Actions)
                action.Invoke(e);
        }
    }
}

namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction : TriggerAction
    {
        public Uri Source { get; set; }

        public override void Invoke(object parameter)
        {
            if (Source != null)
                new System.Media.SoundPlayer(Source.LocalPath).Play();
        }
    }
}
