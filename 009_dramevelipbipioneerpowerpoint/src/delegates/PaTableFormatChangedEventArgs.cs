/*
 * Event argument classes carry table-format changes: one holds a list of formats, the other a
 * single format. Each can be built empty and filled through its setter, or filled by its
 * constructor. The list is stored by reference, so later changes to the caller's list show through
 * TableFormats.
 */
using System;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.powerpoint.delegates
{
  public class PaTableFormatsChangedEventArgs : EventArgs
  {

    private List<PaConstants.TableFormat> mTableFormats;
    public List<PaConstants.TableFormat> TableFormats
    {
      get
      {
        return mTableFormats;
      }
      set
      {
        mTableFormats = value;
      }
    }

    public PaTableFormatsChangedEventArgs() : base()
    {
    }

    public PaTableFormatsChangedEventArgs(List<PaConstants.TableFormat> iTableFormats) : base()
    {
      this.mTableFormats = iTableFormats;
    }

  }



  public class PaTableFormatChangedEventArgs : EventArgs
  {

    private PaConstants.TableFormat mTableFormat;
    public PaConstants.TableFormat TableFormat
    {
      get
      {
        return mTableFormat;
      }
      set
      {
        mTableFormat = value;
      }
    }

    public PaTableFormatChangedEventArgs() : base()
    {
    }

    public PaTableFormatChangedEventArgs(PaConstants.TableFormat iTableFormat) : base()
    {
      this.mTableFormat = iTableFormat;
    }


  }

}
