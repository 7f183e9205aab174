/*
 * Holds the text, tooltip, image and source type of one split button entry, with a PropertyChanged
 * event for binding.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BiControls.Views.Controls
{
  public class SplitButtonSource : INotifyPropertyChanged
  {
    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    /// <summary>
    /// These auto-properties never call OnPropertyChanged, so later changes are not announced to
    /// bindings.
    /// </summary>
    public string Text { get; set; }

    public string ToolTip { get; set; }

    public string Image { get; set; }

    public SplitButtonSourceType SourceType { get; set; }
  }
}
