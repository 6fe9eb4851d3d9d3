/*
 * Shows the size of one drive, chosen by its letter, in labels and a progress bar. Setting
 * `DriveLetter` calls `UpdateDriveSize`, which calls `CalculateDrive` to build a `DriveInfo` and
 * set `DriveValid` from `IsReady`. Only then are the size properties read to fill the labels. The
 * size properties return 0 or "N/A" while the drive is not valid. `ResetDriveSize` puts every
 * display back to "N/A" and clears the bar.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace FLAC2MP3
{
    public partial class UCStorageSize : UserControl
    {
        #region properties & members

        private char _driveLetter;

        public char DriveLetter
        {
            get { return _driveLetter; }
            set 
            {
                try
                {
                    _driveLetter = value;
                    // Any exception thrown while refreshing is discarded, but the new letter stays
                    // stored.
                    UpdateDriveSize();
                }
                catch (Exception) 
                {
                }
            }
        }

        /// <summary>
        /// Every size getter checks this flag, and `CalculateDrive` is the only method here that
        /// sets it.
        /// </summary>
        private bool _driveValid = false;

        public bool DriveValid
        {
            get { return _driveValid; }
            set { _driveValid = value; }
        }

        private DriveInfo _drive;

        public DriveInfo Drive
        {
            get { return _drive; }
            set { _drive = value; }
        }

        public long FreeSpace
        {
            get 
            {
                if (this.DriveValid)
                {
                    try
                    {
                        // The value is in decimal megabytes, so 500,000,000,000 bytes gives
                        // 500000, and any remainder is truncated.
                        return Drive.TotalFreeSpace / 1000000;
                    }
                    catch (Exception ex)
                    {
                        // The new exception carries the caught exception's `InnerException`, not
                        // the caught exception itself.
                        throw new Exception("Drive: " + this.DriveLetter + " is not valid!", ex.InnerException);
                    }
                }

                return 0;
            }
        }

        public long TotalSpace
        {
            get 
            {
                if (this.DriveValid)
                {
                    try
                    {
                        return Drive.TotalSize / 1000000;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Drive: " + this.DriveLetter + " is not valid!", ex.InnerException);
                    }
                }

                return 0;
            }
        }

        public string DriveName
        {
            get 
            {
                if (this.DriveValid)
                {
                    try
                    {
                        return Drive.Name;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Drive: " + this.DriveLetter + " is not valid!", ex.InnerException);
                    }
                }

                return "N/A";
            }
        }

        public int FreeSpacePercentage
        {
            get
            {
                if (this.DriveValid)
                {
                    try
                    {
                        // This is 100 minus the free share, which is the used share. For example,
                        // 250000 free of 1000000 gives 0.25 × 100 = 25, and the result is 75. Each
                        // call reads the drive again through `FreeSpace` and `TotalSpace`.
                        return (100 - (int)(((float)FreeSpace / (float)TotalSpace) * 100));
                    }
                    catch (Exception)
                    {
                        throw new Exception("Drive: " + this.DriveLetter + " is not valid!");
                    }
                }

                return 0;
            }
        }

        #endregion

        #region ctor

        public UCStorageSize()
        {
            InitializeComponent();
        }

        #endregion

        #region methods

        public void CalculateDrive() 
        {
            try
            {
                Drive = new System.IO.DriveInfo(DriveLetter.ToString());
                // A drive that exists but is not ready, such as an empty removable drive, leaves
                // `DriveValid` false but keeps `Drive` set.
                DriveValid = Drive.IsReady;

                // set the DriveName here so that it is also displayed when the
                // drive is NOT ready
                lblNameTxt.Text = DriveName;
            }
            catch (Exception)
            {
                // If the letter is rejected by the `DriveInfo` constructor, the name label is not
                // updated.
                Drive = null;
                DriveValid = false;
            }
        }

        public void UpdateDriveSize()
        {
            CalculateDrive();

            // When the drive is not valid, the labels and bar keep their previous values; call
            // `ResetDriveSize` to clear them.
            if (this.DriveValid)
            {
                // The bar keeps its default 0 to 100 range, which suits a percentage from free
                // space that does not exceed total size.
                progressBarFreeSpace.Value = FreeSpacePercentage;
                lblFreeSpacePercentageTxt.Text = FreeSpacePercentage + " %";
                lblTotalTxt.Text = TotalSpace.ToString("N0") + " MB";
                lblFreeTxt.Text = FreeSpace.ToString("N0") + " MB";
            }
        }

        public void ResetDriveSize()
        {
            // The bar and all value labels return to their designer defaults.
            progressBarFreeSpace.Value = 0;
            lblNameTxt.Text = "N/A";
            lblFreeSpacePercentageTxt.Text = "N/A";
            lblTotalTxt.Text = "N/A";
            lblFreeTxt.Text = "N/A";
        }

        #endregion
    }
}
