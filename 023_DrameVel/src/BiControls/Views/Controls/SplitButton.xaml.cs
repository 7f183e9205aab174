/*
 * Code-behind for a split button control. Its dependency properties carry the main button's
 * command, image, text, tooltip, width and focus settings, a selection-changed command and the
 * item image size, for the markup to bind to. The only logic is the preview key handler. While the
 * drop-down is closed, it turns the arrow keys, pressed alone or with Ctrl, into focus moves away
 * from the element that raised the event.
 */
namespace BiControls.Views.Controls
{
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;

  /// <summary>
  /// SplitButton is suitable for when you want the user to take some action with the
  /// default behaviour, but still have the ability to have a quick one click access
  /// to secondary actions.
  /// </summary>
  public partial class SplitButton
  {
    #region Constructors

    public SplitButton()
    {
      // Loads the markup half of this partial class; until markup or code sets the properties
      // below, their registered defaults apply.
      this.InitializeComponent();
    }

    #endregion

    #region ViewModel Properties

    /// <summary>
    /// on default the button representation "Image+Text" is applied, but the
    /// button may be narrowed showing only the "Image" or "Text"
    /// </summary>
    public double ButtonPartWidth
    {
      get { return (double)this.GetValue(ButtonPartWidthProperty); }
      set { this.SetValue(ButtonPartWidthProperty, value); }
    }

    public static readonly DependencyProperty ButtonPartWidthProperty =
      DependencyProperty.Register(
        "ButtonPartWidth",
        typeof(double),
        typeof(SplitButton),
        new PropertyMetadata((double)(0)));

    public ICommand ButtonCommand
    {
      get { return (ICommand)this.GetValue(ButtonCommandProperty); }
      set { this.SetValue(ButtonCommandProperty, value); }
    }

    public static readonly DependencyProperty ButtonCommandProperty =
      DependencyProperty.Register(
        "ButtonCommand",
        typeof(ICommand),
        typeof(SplitButton),
        new PropertyMetadata(null));

    public string ButtonImage
    {
      get { return (string)this.GetValue(ButtonImageProperty); }
      set { this.SetValue(ButtonImageProperty, value); }
    }

    public static readonly DependencyProperty ButtonImageProperty =
      DependencyProperty.Register(
        "ButtonImage",
        typeof(string),
        typeof(SplitButton),
        new PropertyMetadata(null));

    public string ButtonTooltip
    {
      get { return (string)this.GetValue(ButtonTooltipProperty); }
      set { this.SetValue(ButtonTooltipProperty, value); }
    }

    public static readonly DependencyProperty ButtonTooltipProperty =
      DependencyProperty.Register(
        "ButtonTooltip",
        typeof(string),
        typeof(SplitButton),
        new PropertyMetadata(null));

    public string ButtonText
    {
      get { return (string)this.GetValue(ButtonTextProperty); }
      set { this.SetValue(ButtonTextProperty, value); }
    }

    public static readonly DependencyProperty ButtonTextProperty =
      DependencyProperty.Register(
        "ButtonText",
        typeof(string),
        typeof(SplitButton),
        new PropertyMetadata(null));

    public bool ButtonFocusable
    {
      get { return (bool)this.GetValue(ButtonFocusableProperty); }
      set { this.SetValue(ButtonFocusableProperty, value); }
    }

    public static readonly DependencyProperty ButtonFocusableProperty =
      DependencyProperty.Register(
        "ButtonFocusable",
        typeof(bool),
        typeof(SplitButton),
        new PropertyMetadata(false));

    public bool ButtonIsTabStop
    {
      get { return (bool)this.GetValue(ButtonIsTabStopProperty); }
      set { this.SetValue(ButtonIsTabStopProperty, value); }
    }

    public static readonly DependencyProperty ButtonIsTabStopProperty =
      DependencyProperty.Register(
        "ButtonIsTabStop",
        typeof(bool),
        typeof(SplitButton),
        new PropertyMetadata(false));

    public ICommand SelectionChangedCommand
    {
      get => (ICommand)this.GetValue(SelectionChangedCommandProperty);
      set => this.SetValue(SelectionChangedCommandProperty, value);
    }

    public static readonly DependencyProperty SelectionChangedCommandProperty =
      DependencyProperty.Register(
        "SelectionChangedCommand",
        typeof(ICommand),
        typeof(SplitButton),
        new PropertyMetadata(null));

    public double ItemImageHeight
    {
      get { return (double)this.GetValue(ItemImageHeightProperty); }
      set { this.SetValue(ItemImageHeightProperty, value); }
    }

    public static readonly DependencyProperty ItemImageHeightProperty =
      DependencyProperty.Register(
        "ItemImageHeight",
        typeof(double),
        typeof(SplitButton),
        new PropertyMetadata((double)(0)));

    public double ItemImageWidth
    {
      get { return (double)this.GetValue(ItemImageWidthProperty); }
      set { this.SetValue(ItemImageWidthProperty, value); }
    }

    /// <summary>
    /// Unlike ItemImageHeight, which defaults to 0, the width defaults to 16.
    /// </summary>
    public static readonly DependencyProperty ItemImageWidthProperty =
      DependencyProperty.Register(
        "ItemImageWidth",
        typeof(double),
        typeof(SplitButton),
        new PropertyMetadata((double)(16)));

    #endregion

    #region Event Handling

    /// <summary>
    /// As a preview handler it runs before the focused element sees the key, so marking the event
    /// handled here stops that element's own arrow-key handling.
    /// </summary>
    private void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      // Only an exact match counts: no modifier, or Ctrl alone. Shift, Alt or Ctrl+Shift with an
      // arrow passes through untouched.
      if (Keyboard.Modifiers == ModifierKeys.None || Keyboard.Modifiers == ModifierKeys.Control)
      {
        // While the drop-down is open, the arrows are left unhandled so they keep their normal
        // effect inside it.
        if (IsDropDownOpen)
        {
          return;
        }

        // The focus move is requested from the element that raised the event, and any sender that
        // is not a FrameworkElement is ignored.
        if (!(sender is FrameworkElement elem))
        {
          return;
        }

        // Keys other than the four arrows leave Handled unchanged and route on as usual.
        switch (e.Key)
        {
          // Up and Down move focus by screen direction, while Right and Left map to Next and
          // Previous in tab order, so Right reaches the next tab stop even when it is not to the
          // right.
          case Key.Up:
            elem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Up));
            // Handled is set whether or not MoveFocus finds a target, so the arrow is consumed
            // either way.
            e.Handled = true;
            break;
          case Key.Right:
            elem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            e.Handled = true;
            break;
          case Key.Down:
            elem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
            e.Handled = true;
            break;
          case Key.Left:
            elem.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            e.Handled = true;
            break;
        }
      }
    }

    #endregion
  }
}
