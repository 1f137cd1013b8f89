/*
 * Shows the programs from the last installed-programs scan in a read-only, sortable grid, with an
 * icon for each row and a compatibility tick. The constructor builds the columns and wraps each
 * scan result in a display item, ordered by name. It binds the items through a sortable binding
 * list, then starts one background task per item to extract its icon. Cell formatting turns the
 * compatibility flag into an image and right-aligns sizes. Once binding completes, every column is
 * set to programmatic sort mode, so header clicks drive sorting here. Theme changes, from the
 * static monitor or from a supplied style manager, only swap the alternating row colour.
 */
using WellaVio.AppManager.Core;
using WellaVio.AppManager.Core.Resources;
using WellaVio.AppManager.Core.Utilities;
using WellaVio.AppManager.UI;
using WellaVio.AppManager.Util;
using Microsoft.Win32;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WellaVio.AppManager
{
    public class InstalledAppsControl : MetroUserControl
    {
        /// <summary>
        /// Pulls icons out of an executable, DLL or icon file; here only the small-icon array is
        /// passed, with room for one handle.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern uint ExtractIconEx(string szFileName, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcon);

        /// <summary>
        /// Frees a handle returned by ExtractIconEx, since Icon.FromHandle does not take ownership
        /// of it.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private IContainer components;
        private MetroGrid gridInstalled;
        private Panel panelGrid;

        /// <summary>
        /// Declared as BindingList but given a SortableBindingList in the constructor, so that the
        /// grid's Sort call can order the bound data.
        /// </summary>
        private BindingList<InstalledAppDisplayWrapper> bindingList;

        /// <summary>
        /// Index of the last column, whose bool values CellFormatting replaces with images.
        /// </summary>
        private int appManSupportColumnIndex;
        /// <summary>
        /// Fixed at 3, the position of the SizeInMB column in the constructor's AddRange order; it
        /// must change if the columns are reordered.
        /// </summary>
        private int sizeColumnIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and the panel that hosts it; the grid fills the panel, and the panel
        /// fills the control inside a 10-pixel left and top padding.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.gridInstalled = new MetroGrid();
            this.panelGrid = new Panel();
            ((ISupportInitialize)this.gridInstalled).BeginInit();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridInstalled
            // 
            this.gridInstalled.AllowUserToAddRows = false;
            this.gridInstalled.AllowUserToDeleteRows = false;
            this.gridInstalled.AllowUserToResizeColumns = false;
            this.gridInstalled.AllowUserToResizeRows = false;
            this.gridInstalled.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.gridInstalled.BorderStyle = BorderStyle.None;
            this.gridInstalled.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridInstalled.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            columnHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.gridInstalled.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.gridInstalled.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = Color.FromArgb(255, 255, 255);
            defaultStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultStyle.ForeColor = Color.FromArgb(136, 136, 136);
            defaultStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            defaultStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.gridInstalled.DefaultCellStyle = defaultStyle;
            this.gridInstalled.Dock = DockStyle.Fill;
            this.gridInstalled.EnableHeadersVisualStyles = false;
            this.gridInstalled.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridInstalled.GridColor = Color.FromArgb(255, 255, 255);
            this.gridInstalled.Location = new Point(0, 0);
            this.gridInstalled.Name = "gridInstalled";
            this.gridInstalled.ReadOnly = true;
            this.gridInstalled.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeadersStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(0, 174, 219);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.gridInstalled.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.gridInstalled.RowHeadersVisible = false;
            this.gridInstalled.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridInstalled.ScrollBars = ScrollBars.Vertical;
            this.gridInstalled.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridInstalled.Size = new Size(586, 451);
            this.gridInstalled.TabIndex = 1;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridInstalled);
            this.panelGrid.Dock = DockStyle.Fill;
            this.panelGrid.Location = new Point(10, 10);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new Size(586, 451);
            this.panelGrid.TabIndex = 2;
            // 
            // InstalledAppsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panelGrid);
            this.Name = "InstalledAppsControl";
            this.Padding = new Padding(10, 10, 0, 0);
            this.Size = new Size(596, 461);
            ((ISupportInitialize)this.gridInstalled).EndInit();
            this.panelGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public InstalledAppsControl()
        {
            InitializeComponent();

            // Without this, the grid would also add a column for every public property of the
            // display item.
            gridInstalled.AutoGenerateColumns = false;
            gridInstalled.Columns.AddRange(
                new DataGridViewColumn[] {
                    new DataGridViewImageColumn
                    {
                        DataPropertyName = "IconImage",
                        Width = 24,
                    },
                    new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = "Name",
                        HeaderText = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Results_Installed_Column_Heading_Name),
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                    },
                    new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = "InstalledDate",
                        HeaderText = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Results_Installed_Column_Heading_InstalledDate),
                        Width = 80
                    },
                    new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = "SizeInMB",                        
                        HeaderText = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Results_Installed_Column_Heading_EstimatedSize),
                        Width = 60
                    },
                    new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = "Version",
                        HeaderText = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Results_Installed_Column_Heading_Version),
                        Width = 80
                    },
                    new DataGridViewImageColumn
                    {
                        DataPropertyName = "IsWellavioCompatible",
                        HeaderText = ResourceManager.GetString(ResourceManager.TextString.STR_Form_Results_Installed_Column_Heading_Compatible),
                        Width = 60
                    }
               });
            // The compatibility column is the last one added, so with six columns this is 5.
            appManSupportColumnIndex = gridInstalled.Columns.Count - 1;
            sizeColumnIndex = 3;

            // Image columns show a broken-image placeholder for null by default; a null NullValue
            // keeps these cells blank for incompatible apps and for icons still loading.
            gridInstalled.Columns[appManSupportColumnIndex].DefaultCellStyle.NullValue = null;
            gridInstalled.Columns[0].DefaultCellStyle.NullValue = null;

            // Sorting by name here gives the grid its initial alphabetical order before any header
            // click.
            List<InstalledAppDisplayWrapper> results = InstallerProgramsListUploader.Instance.LastScanResults.OrderBy(x => x.Name).Select(x => new InstalledAppDisplayWrapper(x)).ToList();
            bindingList = new SortableBindingList<InstalledAppDisplayWrapper>(results);

            gridInstalled.ReadOnly = true;
            // Handlers are attached before DataSource is set, so DataBindingComplete also fires
            // for this first binding.
            gridInstalled.DataBindingComplete += gridInstalled_DataBindingComplete;
            gridInstalled.ColumnHeaderMouseClick += gridInstalled_ColumnHeaderMouseClick;
            gridInstalled.CellFormatting += gridInstalled_CellFormatting;
            gridInstalled.DataSource = bindingList;

            ThemeChangedMonitor.ThemeChanged += ThemeChanged;

            gridInstalled.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.FromArgb(248, 248, 248)
            };

            // Each load is given the row's item. The icon is later written to that item, wherever
            // sorting has moved it.
            int rowIndex = 0;
            // Before any sort, row i shows bindingList[i], so the rows only serve to count the
            // items.
            foreach (DataGridViewRow row in gridInstalled.Rows)
            {
                InstalledIconLoadAsync(bindingList[rowIndex]);
                rowIndex++;
            }
        }

        /// <summary>
        /// The compatibility value must be a non-null bool or the cast throws: true becomes the
        /// green tick and false a blank cell; size values keep their bound text and only change
        /// alignment.
        /// </summary>
        private void gridInstalled_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if(e.ColumnIndex == appManSupportColumnIndex)
            {
                bool isCompatible = (bool)e.Value;

                if (isCompatible)
                {
                    e.Value = Properties.Resources.green_tick;
                }
                else
                {
                    e.Value = null;
                }
            }
            else if(e.ColumnIndex == sizeColumnIndex)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void InstalledIconLoaded(Image icon, InstalledAppDisplayWrapper installed)
        {            
            // Called from the background task with the full-size image, which is shrunk to a 16x16
            // copy and then disposed, so callers must pass an image they no longer need.
            installed.IconImage = icon.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            icon.Dispose();
        }

        private void InstalledIconLoadAsync(InstalledAppDisplayWrapper installed)
        {            
            // Any exception inside the task is swallowed, which leaves that item without an icon.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    bool iconFound = false;

                    // An empty Icon string skips extraction and falls through to the default icon
                    // below.
                    if (!string.IsNullOrEmpty(installed.Icon))
                    {
                        // For "C:\App\app.exe",2 the comma split gives the quoted path and "2";
                        // the quote split then gives "", C:\App\app.exe and "", so names[1] is the
                        // bare path; an unquoted C:\App\app.exe has a single part, taken from
                        // names[0].
                        string[] icon = installed.Icon.Split(',');
                        string[] names = icon[0].Split('"');
                        string iconPath = "";

                        if (names.Length > 1)
                        {
                            iconPath = names[1];
                        }
                        else
                        {
                            iconPath = names[0];
                        }

                        //sometimes the Icon string contains embedded null characters.  Everything after them needs to be removed.
                        string[] pathParts = iconPath.Split('\0');

                        // Only the text before the first null character is expanded.
                        iconPath = ExpandEnvironmentVariable(installed.Is64Bit, pathParts[0]);

                        // A path that doesn't exist as given but does exist under the install
                        // directory is resolved against that directory.
                        if (!File.Exists(iconPath) && File.Exists(Path.Combine(installed.InstalledDirectory, pathParts[0])))
                        {
                            iconPath = Path.Combine(installed.InstalledDirectory, iconPath);
                        }

                        if (!string.IsNullOrEmpty(iconPath))
                        {
                            int iconIndex = 0;
                            if (icon.Length > 1)
                            {
                                // A missing or non-numeric index leaves iconIndex at 0, because
                                // TryParse writes 0 when it fails.
                                int.TryParse(icon[1], out iconIndex);
                            }

                            iconFound = true;

                            IntPtr[] icons = { IntPtr.Zero };
                            // ExtractIconEx returns how many icons it extracted; 0 means nothing
                            // exists at that index and the handle stays zero.
                            if (ExtractIconEx(iconPath, iconIndex, null, icons, 1) > 0)
                            {
                                Bitmap bmp = null;

                                // attempt to get a good resolution icon
                                for (int idx = 0; idx < icons.Count(); idx++)
                                {
                                    try
                                    {
                                        IntPtr hicon = icons[idx];
                                        if (hicon.ToInt32() == 0)
                                        {
                                            continue;
                                        }

                                        Icon ic = Icon.FromHandle(hicon);
                                        bmp = ic.ToBitmap();

                                        ic.Dispose();

                                        // if we found a transparent icon (and therefore colorful icon) we are done
                                        // otherwise keep looking
                                        if (bmp.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb)
                                        {
                                            // A 32-bit ARGB bitmap has an alpha channel and is
                                            // kept; other bitmaps are disposed unless they come
                                            // from the last handle, so bmp still holds a usable
                                            // image.
                                            break;
                                        }
                                        else if (idx != icons.Count() - 1)
                                        {
                                            bmp.Dispose();
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                if (bmp != null)
                                {
                                    InstalledIconLoaded(bmp, installed);
                                    iconFound = true;
                                }
                            }

                            // ToBitmap made an independent copy, so every handle can be released
                            // here whether or not a bitmap was kept.
                            foreach (IntPtr hIcon in icons)
                            {
                                DestroyIcon(hIcon);
                            }
                        }
                    }

                    if (!iconFound)
                    {
                        InstalledIconLoaded(Properties.Resources.default_application_icon, installed);
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Resolves environment variables in an icon path, choosing the Program Files folder by the
        /// app's bitness rather than by this process's environment.
        /// </summary>
        private string ExpandEnvironmentVariable(bool is64bit, string filePath)
        {
            string fileRoot = "";

            // The match ignores case, so %ProgramFiles% and %PROGRAMFILES% both take this branch.
            if (filePath.ToLower().Contains("%programfiles%"))
            {
                string programfiles = "";

                if (is64bit)
                {
                    // A 64-bit app's folder is read from the 64-bit registry view, because a
                    // 32-bit process's own %ProgramFiles% names the x86 folder.
                    using (RegistryKey hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        using (RegistryKey rk = hk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\"))
                        {
                            programfiles = (string)rk.GetValue("ProgramFilesDir", "");
                        }
                    }
                }
                else
                {
                    programfiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                }

                // The replacement runs on the lowered path, so only the inserted folder keeps its
                // case: with C:\Program Files, "%ProgramFiles%\Vendor\App.exe" becomes "C:\Program
                // Files\vendor\app.exe".
                fileRoot = filePath.ToLower().Replace("%programfiles%", programfiles);
            }
            else
            {
                // Other variables, such as %SystemRoot%, are expanded from this process's
                // environment.
                fileRoot = Environment.ExpandEnvironmentVariables(filePath);
            }           

            return fileRoot;
        }

        private void gridInstalled_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn newColumn = gridInstalled.Columns[e.ColumnIndex];
            DataGridViewColumn oldColumn = gridInstalled.SortedColumn;
            ListSortDirection direction;

            if (oldColumn != null)
            {                
                // Clicking the column already sorted ascending flips it to descending; a click on
                // any other column, or on the same column while descending, sorts ascending.
                if (oldColumn == newColumn && gridInstalled.SortOrder == SortOrder.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    direction = ListSortDirection.Ascending;                    
                    // Clears the previous glyph; when the same column goes from descending back to
                    // ascending, the glyph set below replaces it again.
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            gridInstalled.Sort(newColumn, direction);
            newColumn.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ?
                SortOrder.Ascending : SortOrder.Descending;
        }

        private void gridInstalled_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn col in gridInstalled.Columns)
            {
                // Programmatic mode stops the grid from sorting on its own when a header is
                // clicked, leaving sorting and glyphs to ColumnHeaderMouseClick.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        public void SetStyleManager(MetroStyleManager metroStyleManager)
        {
            // The control gets its own clone of the manager, owned by itself, while the grid
            // shares the supplied one; the manager's theme is applied at once instead of waiting
            // for ThemeChanged.
            StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
            StyleManager.Owner = this;

            gridInstalled.StyleManager = metroStyleManager;
            UpdateTheme(metroStyleManager.Theme);
        }

        /// <summary>
        /// Handles the static ThemeChangedMonitor event subscribed in the constructor.
        /// </summary>
        public void ThemeChanged(object sender, MetroThemeEventArgs theme)
        {
            UpdateTheme(theme.Theme);
        }

        private void UpdateTheme(MetroThemeStyle theme)
        {
            // Only Light and Dark are handled; any other theme keeps the current colour, and Light
            // matches the colour the constructor sets.
            switch (theme)
            {
                case MetroThemeStyle.Light:
                    gridInstalled.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
                    {
                        BackColor = Color.FromArgb(248, 248, 248)
                    };
                    break;
                case MetroThemeStyle.Dark:
                    gridInstalled.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle
                    {
                        BackColor = Color.FromArgb(32, 32, 32)
                    };
                    break;
            }
        }
    }
}
