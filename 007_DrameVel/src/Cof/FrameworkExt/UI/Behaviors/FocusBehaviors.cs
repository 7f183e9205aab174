using System;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// Class that implements the focus behaviour
    /// </summary>
    public class FocusBehaviors
    {
        /// <summary>
        /// Property for IsFocused
        /// </summary>
        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached(
            "IsFocused", typeof(bool), typeof(FocusBehaviors), new UIPropertyMetadata( false, OnIsFocusedPropertyChanged ) );

        /// <summary>
        /// Gets the value of IsFocused
        /// </summary>
        /// <param name="obj">given object</param>
        /// <returns>value of isFocused</returns>
        public static bool GetIsFocused( DependencyObject obj )
        {
            return ( bool )obj.GetValue( IsFocusedProperty );
        }

        /// <summary>
        /// Sets the value of isFocused
        /// </summary>
        /// <param name="obj">given object</param>
        /// <param name="value">new value for isFocused</param>
        public static void SetIsFocused( DependencyObject obj, bool value )
        {
            obj.SetValue( IsFocusedProperty, value );
        }

        /// <summary>
        /// Will be executed when the value of isFocused property is changed.
        /// </summary>
        /// <param name="d">changed dependency object</param>
        /// <param name="e">changed args</param>
        private static void OnIsFocusedPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            // The direct cast throws InvalidCastException when the property is attached to a
            // non-UIElement.
            UIElement element = ( UIElement )d;

            // Only a change to true acts; resetting to false does not remove focus. Setting true
            // again after true fires no callback, so the property must go back to false before it
            // can focus the element again.
            if ( ( bool )e.NewValue )
            {
                // Focus can fail, for example when the element is not focusable or not visible
                // yet; the result is discarded.
                _ = element.Focus();
            }
        }


        /// <summary>
        /// FocusFirst is a behavior that sets the focus on the first control in the tab sequence
        /// </summary>
        public static readonly DependencyProperty FocusFirstControlProperty = DependencyProperty.RegisterAttached( 
            "FocusFirstControl", typeof( bool ), typeof( FocusBehaviors ), new PropertyMetadata( false,
                OnFocusFirstControlPropertyChanged ) );

        /// <summary>
        /// Gets the value of FocusFirstControl
        /// </summary>
        /// <param name="control">the dependency object</param>
        /// <returns>value of FocusFirstControl</returns>
        public static bool GetFocusFirstControl( DependencyObject control )
        {
            return ( bool )control.GetValue( FocusFirstControlProperty );
        }

        /// <summary>
        /// Sets the value of FocusFirstControl
        /// </summary>
        /// <param name="control">the dependency object</param>
        /// <param name="value">new value for FocusFirstControl</param>
        public static void SetFocusFirstControl( DependencyObject control, bool value )
        {
            control.SetValue( FocusFirstControlProperty, value );
        }

        /// <summary>
        /// Handles the PropertyChangedCallback event of the FocusFirstControlProperty control. Enforces the focus to the first control of the tab order of an window control.
        /// </summary>
        /// <param name="obj">The dependency object where the property is changed.</param>
        /// <param name="args">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        /// <exception cref="InvalidCastException">The object is not a FrameworkElement</exception>
        /// <exception cref="ArgumentException">FocusFirstControl expects a boolean value</exception>
        private static void OnFocusFirstControlPropertyChanged( DependencyObject obj, DependencyPropertyChangedEventArgs args )
        {
            if( !( obj is FrameworkElement control ) )
            {
                // Unlike SupportEudc, a wrong target type throws here instead of being ignored.
                throw new InvalidCastException( string.Format( "Can't use FocustFirstControl for object type {0}. Object needs to be of base type FrameworkElement", obj.GetType() ) );
            }

            bool focusFirstControl = false;
            if ( args.NewValue is bool value )
            {
                focusFirstControl = value;
            }
            else
            {
                throw new ArgumentException( "FocusFirstControl only accepts boolean values" );
            }

            // Setting false neither detaches a handler that is still pending nor reverts focus.
            if( !focusFirstControl )
            {
                return;
            }

            // A window waits for ContentRendered, when its children exist and are visible; any
            // other element waits for Loaded. The weak handlers keep the element collectable.
            if ( control is Window window )
            {
                WeakEventManager<Window, EventArgs>.AddHandler( window, "ContentRendered", ContentRendered );
            }
            else
            {
                WeakEventManager<FrameworkElement, System.Windows.RoutedEventArgs>.AddHandler( control, "Loaded", ControlLoaded );
            }
        }

        /// <summary>
        /// Content of window/usercontrol rendered. Trigger setting focus now.
        /// </summary>
        /// <param name="sender">object, that triggers the event (usually the window.</param>
        /// <param name="e">event object</param>
        private static void ContentRendered( object sender, EventArgs e )
        {
            // MoveFocus with Next moves to the next element in the tab order, starting from the
            // window itself.
            MoveFocus( sender as FrameworkElement );

            if ( sender is Window window )
            {
                // The handler runs once; it is removed after the first render.
                WeakEventManager<Window, EventArgs>.RemoveHandler( window, "ContentRendered", ContentRendered );
            }
        }

        /// <summary>
        /// Elements in an usercontrol are loaded. trigger setting the focus now.
        /// </summary>
        /// <param name="sender">object, that triggers the event</param>
        /// <param name="e">event object</param>
        private static void ControlLoaded( object sender, RoutedEventArgs e )
        {
            if ( !( sender is FrameworkElement ) )
            {
                return;
            }

            FrameworkElement control = ( FrameworkElement )sender;

            MoveFocus( control );

            // Loaded can fire again after the control is unloaded and reloaded; removing the
            // handler keeps the focus move to the first load only.
            WeakEventManager<FrameworkElement, System.Windows.RoutedEventArgs>.RemoveHandler( control, "Loaded", ControlLoaded );
        }

        /// <summary>
        /// Set the focus to the first control in the tab order
        /// </summary>
        /// <param name="frameworkElement">the window/window control</param>
        private static void MoveFocus( FrameworkElement frameworkElement )
        {
            // A null sender is ignored; MoveFocus returns false if no focusable element follows.
            frameworkElement?.MoveFocus( new System.Windows.Input.TraversalRequest( System.Windows.Input.FocusNavigationDirection.Next ) );
        }
    }
}
