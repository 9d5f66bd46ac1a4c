/*
 * Button that raises its own SayHello routed event when clicked, so ancestor elements can handle
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Sample3
{
    public class SpecializedButton : Button
    {
        /// <summary>
        /// The bubble strategy routes the event from this button upward through each of its
        /// ancestors.
        /// </summary>
        public static readonly RoutedEvent SayHelloEvent =
            EventManager.RegisterRoutedEvent("SayHello", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(SpecializedButton));

        public event RoutedEventHandler SayHello
        {
            add { AddHandler(SayHelloEvent, value); }
            remove { RemoveHandler(SayHelloEvent, value); }
        }

        public void DoSomething()
        {
            // Raise the event
            RoutedEventArgs args = new RoutedEventArgs();
            args.RoutedEvent = SayHelloEvent;
            args.Source = this;
            RaiseEvent(args);
        }

        protected override void OnClick()
        {
            // Base OnClick is not called, so the standard Click event is not raised.
            DoSomething();
        }
    }
}
