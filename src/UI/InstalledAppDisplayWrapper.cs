/*
 * Flattened copy of an installed program's details for display binding. The values are copied once
 * in the constructor, so later changes to the source object do not reach the wrapper. Only
 * IconImage raises PropertyChanged, which lets an icon be loaded after binding and still refresh
 * the view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using WellaVio.AppManager.Core.Entities;

namespace WellaVio.AppManager.UI
{
  public class InstalledAppDisplayWrapper : INotifyPropertyChanged
  {
    public string Version { get; set; }
    public string Name { get; set; }
    public string Key { get; set; }
    public string Publisher { get; set; }
    public bool Is64Bit { get; set; }
    public bool HiveLocalMachine { get; set; }
    public bool HiveCurrentUser { get; set; }
    public string Icon { get; set; }
    public bool IsWellavioCompatible { get; set; }
    public string InstalledDirectory { get; set; }
    public DateTime? InstalledDate { get; set; }
    public float? EstimatedSize { get; set; }

    public InstalledAppDisplayWrapper(InstallerProgramApp app)
    {

      Version = app.Version;
      Name = app.Name;
      Key = app.Key;
      Publisher = app.Publisher;
      Is64Bit = app.Is64Bit;
      HiveLocalMachine = app.HiveLocalMachine;
      HiveCurrentUser = app.HiveCurrentUser;
      Icon = app.Icon;
      IsWellavioCompatible = app.IsWellavioCompatible;
      InstalledDirectory = app.InstalledDirectory;
      InstalledDate = app.InstalledDate;
      EstimatedSize = app.EstimatedSize;
    }

    Image iconImage;
    public Image IconImage
    {
      get
      {
        return iconImage;
      }
      set
      {
        iconImage = value;
        NotifyPropertyChanged("IconImage");
      }
    }

    /// <summary>
    /// Returns the estimated size rounded to two decimals with an " MB" suffix, for example 150.126
    /// gives "150.13 MB" under an English culture. A null, zero or negative size gives an empty
    /// string.
    /// </summary>
    public string SizeInMB
    {
      get
      {
        if (EstimatedSize > 0f && EstimatedSize.HasValue)
        {
          return string.Format("{0} MB", Math.Round(EstimatedSize.Value, 2));
        }
        return string.Empty;
      }
    }

    private void NotifyPropertyChanged(string property)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(property));
    }

    public event PropertyChangedEventHandler PropertyChanged;
  }
}
