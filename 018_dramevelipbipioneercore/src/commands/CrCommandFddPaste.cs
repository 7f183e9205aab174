/*
 * Defines a paste command under its own name and a clipboard manager that returns a fixed string
 * instead of reading the system clipboard.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.pasting;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandFddPaste : CrCommandClipboardPaste {

    public CrCommandFddPaste(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

    protected override void Init() {
      Init("dramevel.ip.bi.pioneer.core.command.fddPaste", -1, "pasteFdd");
    }

  }

  [Serializable]
  public class CrFddClipboardManager : CrWindowsClipboardManager {

    string mText;

    public CrFddClipboardManager(string iText) : base() {
      mText = iText;
    }

    /// <summary>
    /// Always returns the string given to the constructor, whatever the system clipboard holds.
    /// </summary>
    public override string GetText() {
      return mText;
    }
  }
}
