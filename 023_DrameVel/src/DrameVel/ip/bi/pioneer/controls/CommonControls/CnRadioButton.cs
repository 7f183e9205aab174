using System.ComponentModel;
using System.Drawing.Design;
using dramevel.ip.bi.pioneer.common.utils;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
  /// <summary>
  /// The <see cref="CnRadioButton"/> class.
  /// </summary>
  public class CnRadioButton : RadioButton
  {
    #region Constructor
    /// <summary>
    /// C'tor
    /// </summary>
    public CnRadioButton()
      : base()
    {
    }
    #endregion

    #region Public properties
    /// <summary>
    /// Gets or sets the key used to retrieve the caption for this instance from a resource file.
    /// </summary>
    [System.ComponentModel.Category("P4O")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
    public string TextKey
    {
      get
      {
        return mTextKey;
      }

      set
      {
        if (value != null)
        {
          mTextKey = value;
          if (!string.IsNullOrEmpty(mTextKey))
          {
            // The current Text is passed as fallback, so an unknown key keeps the designer
            // caption.
            this.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
          }
        }
        else
        {
          // Null is stored as an empty string, so the getter never returns null.
          mTextKey = "";
        }
      }
    }

    #endregion

    #region private members
    /// <summary>
    /// the key used for language assignment. This will be saved. In the designer you have to use "TextKey" and not "mTextKey"
    /// </summary>
    private string mTextKey = "";
    #endregion
  }
}
