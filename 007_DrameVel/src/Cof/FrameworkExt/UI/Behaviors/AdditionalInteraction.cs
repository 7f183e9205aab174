using System.Windows;
using System.Windows.Interactivity;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// This class is needed to be able to set behaviors in the style.
    /// </summary>
    public static class AdditionalInteraction
    {
        /// <summary>
        /// Property Behavior
        /// </summary>
        public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "Behaviors", typeof( Behaviors ), typeof( AdditionalInteraction ), new UIPropertyMetadata( null,
                OnPropertyBehaviorsChanged ) );

        /// <summary>
        /// Is triggered when the behaviors property changed.
        /// </summary>
        /// <param name="d">changed object</param>
        /// <param name="e">args</param>
        private static void OnPropertyBehaviorsChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // The element's own behavior collection is fetched even when there is nothing to add.
            var behaviors = Interaction.GetBehaviors( d );
            // Clearing the property or setting null returns early, and behaviors added before are
            // not removed.
            if ( !( e.NewValue is Behaviors list ) )
            {
                return;
            }

            // Items are only added, never replaced. Each change appends the new list, and a
            // behavior can attach to only one element, so each element gets its own copy of
            // every behavior in the list.
            foreach ( var item in list )
            {
                behaviors.Add( ( Behavior )item.Clone() );
            }
        }

        /// <summary>
        /// Property Trigger
        /// </summary>
        public static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "Triggers", typeof( Triggers ), typeof( AdditionalInteraction ), new UIPropertyMetadata( null,
                OnPropertyTriggersChanged ) );

        /// <summary>
        /// Is triggered when the triggers property changed.
        /// </summary>
        /// <param name="d">changed object</param>
        /// <param name="e">args</param>
        private static void OnPropertyTriggersChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // The element's own trigger collection is fetched even when there is nothing to add.
            var triggers = Interaction.GetTriggers( d );
            if ( !( e.NewValue is Triggers list ) )
            {
                return;
            }

            // Same append-only rule as for behaviors: old triggers stay, and each element gets
            // its own copy of every trigger in the list. Clone leaves out the read-only Actions
            // collection, so the actions are copied one by one.
            foreach ( var item in list )
            {
                var trigger = ( System.Windows.Interactivity.TriggerBase )item.Clone();
                foreach ( var action in item.Actions )
                {
                    trigger.Actions.Add( ( System.Windows.Interactivity.TriggerAction )action.Clone() );
                }

                triggers.Add( trigger );
            }
        }

        /// <summary>
        /// Gets out the behaviors
        /// </summary>
        /// <param name="obj">given object</param>
        /// <returns>behaviors</returns>
        public static Behaviors GetBehaviors( DependencyObject obj )
        {
            return ( Behaviors )obj.GetValue( BehaviorsProperty );
        }

        /// <summary>
        /// Sets the behaviors
        /// </summary>
        /// <param name="obj">given object</param>
        /// <param name="value">behaviors</param>
        public static void SetBehaviors( DependencyObject obj, Behaviors value )
        {
            obj.SetValue( BehaviorsProperty, value );
        }

        /// <summary>
        /// Gets out the triggers
        /// </summary>
        /// <param name="obj">given object</param>
        /// <returns>triggers</returns>
        public static Triggers GetTriggers( DependencyObject obj )
        {
            return ( Triggers )obj.GetValue( TriggersProperty );
        }

        /// <summary>
        /// Sets the triggers
        /// </summary>
        /// <param name="obj">given object</param>
        /// <param name="value">triggers</param>
        public static void SetTriggers( DependencyObject obj, Triggers value )
        {
            obj.SetValue( TriggersProperty, value );
        }
    }
}
