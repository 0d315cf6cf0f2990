/*
 * Copies a shortcut file from a fixed path into the device's Programs folder and onto its desktop,
 * overwriting any existing copy. Each folder path comes from the Windows CE shell, and each copy
 * is tried on its own, so a failure in one does not stop the other.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CopyLink
{
   class Program
   {
      #region P/Invoke

      /// <summary>
      /// Imported from coredll.dll, the Windows CE system library; the code counts only a return of
      /// exactly 1 as success.
      /// </summary>
      [DllImport("coredll.dll", SetLastError = true)]
      private static extern int SHGetSpecialFolderPath
         (IntPtr hwndOwner,
          System.Text.StringBuilder lpszPath,
          int nFolder,
          [MarshalAs(UnmanagedType.Bool)] bool fCreate);

      #endregion P/Invoke

      #region Private Fields (4) 

      private static readonly string _strSource = "\\DiskOnChip\\MobileSMARTS\\Mobile SMARTS.lnk";
      private static readonly string _strLink = "Mobile SMARTS.lnk";

      /// <summary>
      /// Passed as nFolder to pick which special folder is resolved.
      /// </summary>
      private static int CSIDL_PROGRAMS = 0x0002;
      private static int CSIDL_DESKTOPDIRECTORY = 0x0010;

      #endregion Private Fields 

      #region Methods (1) 

      // Private Methods (1) 

      private static void Main(string[] args)
      {
         // Without the source shortcut there is nothing to copy, so both destinations are skipped.
         if(!File.Exists(_strSource))
            return;

         // Any exception here is swallowed, so the desktop copy below still runs.
         try
         {
            string strProgramsDirectory = null;
            // 512 characters is well above MAX_PATH (260).
            StringBuilder sb = new StringBuilder(512);

            int result = SHGetSpecialFolderPath(IntPtr.Zero, sb, CSIDL_PROGRAMS, false);

            if(result == 1)
               strProgramsDirectory = sb.ToString();

            if(!string.IsNullOrEmpty(strProgramsDirectory) && Directory.Exists(strProgramsDirectory))
            {
               string strDestination = Path.Combine(strProgramsDirectory, _strLink);

               // Passing true replaces an existing shortcut of the same name.
               File.Copy(_strSource, strDestination, true);
            }
         }
         catch
         {
         }

         try
         {
            string strDesktopDirectory = null;
            StringBuilder sb = new StringBuilder(512);

            int result = SHGetSpecialFolderPath(IntPtr.Zero, sb, CSIDL_DESKTOPDIRECTORY, false);

            if(result == 1)
               strDesktopDirectory = sb.ToString();

            if(!string.IsNullOrEmpty(strDesktopDirectory) && Directory.Exists(strDesktopDirectory))
            {
               string strDestination = Path.Combine(strDesktopDirectory, _strLink);

               File.Copy(_strSource, strDestination, true);
            }
         }
         catch
         {
         }
      }

      #endregion Methods 
   }
}
