using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{

  ///<summary>
  /// CnToolStripMenuItem - an extended MenuItem for controlling the text and images.
  ///</summary>
  public class CnToolStripMenuItem : ToolStripMenuItem, IBindableComponent
  {
    #region properties

    /// <summary>
    /// Gets or sets the key used to retrieve the text for this button instance from a resource file.
    /// </summary>
    [System.ComponentModel.Category("P4O")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(CnTextKeyDesigner), typeof(System.Drawing.Design.UITypeEditor))]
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
            // The current Text is the fallback if the key has no localized text.
            this.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
          }
        }
        else
        {
          mTextKey = "";
        }
      }
    }

    /// <summary>
    /// Gets or sets the key to the imagelist for this instance
    /// </summary>
    [System.ComponentModel.Category("P4O")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(CnImageListKeyDesigner), typeof(System.Drawing.Design.UITypeEditor))]
    public String ImageListKey
    {
      get
      {
        return mImageKey;
      }

      set
      {
        if (value != null)
        {
          mImageKey = value;
          // Dots become underscores to form the shared image name; if no image is found, the old
          // image stays.
          Image image = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
          if (image != null)
          {
            this.Image = image;
          }
        }
        else
        {
          mImageKey = "";
        }
      }
    }

    /// <summary>
    /// Hidden and not serialized; ImageListKey is the persisted source of the image.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Image Image { get { return base.Image; } set { base.Image = value; } }

    #endregion properties

    #region members
    /// <summary>
    /// the key used for language assignment. This will be saved. In the designer you have to use "TextKey" and not "mTextKey"
    /// </summary>
    private string mTextKey = "";
    private string mImageKey = "";
    #endregion members

    BindingContext _bindingContext;

    /// <summary>
    /// Created on first access so menu items can take part in data binding like controls.
    /// </summary>
    public ControlBindingsCollection DataBindings
    {
      get
      {
        if (_dataBindings == null)
          _dataBindings = new ControlBindingsCollection(this);

        return _dataBindings;
      }
    }

    ControlBindingsCollection _dataBindings = null;

    public BindingContext BindingContext
    {
      get
      {
        // Created lazily when no context was assigned; a set value replaces it.
        if (_bindingContext == null)
          _bindingContext = new BindingContext();

        return _bindingContext;
      }
      set { _bindingContext = value; }
    }
  }
}
