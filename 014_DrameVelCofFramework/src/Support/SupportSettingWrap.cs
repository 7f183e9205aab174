/*
 * Adapts a typed setting to the untyped ISupportSettingWrap shape. Name and value are forwarded to
 * the wrapped setting, and a UI label is kept alongside.
 */
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Support;

namespace DrameVel.Cof.Framework.Support {
  public class SupportSettingWrap<T> : ISupportSettingWrap {
    private readonly ITypedSetting<T> _iSetting;

    public SupportSettingWrap(string iUiText, ITypedSetting<T> iSetting) {
      _iSetting = iSetting;

      UiText = iUiText;
    }

    public string Name {
      get { return _iSetting.Name; }
    }

    public object Value {
      get { return _iSetting.Value; }
      // This is an unboxing cast. A value of another type throws InvalidCastException, and null
      // fails when T is a value type.
      set { _iSetting.Value = (T)value; }
    }

    public string UiText { get; private set; }

    public System.Type SettingType {
      get { return typeof(T); }
    }
  }
}
