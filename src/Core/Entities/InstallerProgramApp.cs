/*
 * Holds one installed program's details as plain settable properties with no logic; the nullable
 * date and size may be left unset.
 */
using System;
using Microsoft.Win32;

namespace WellaVio.AppManager.Core.Entities
{
    public class InstallerProgramApp
    {

        public string Version { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public string Publisher { get; set; }
        public Boolean Is64Bit { get; set; }
        /// <summary>
        /// These flags are independent, so nothing here stops both hive flags being true.
        /// </summary>
        public Boolean HiveLocalMachine { get; set; }
        public Boolean HiveCurrentUser { get; set; }
        public string Icon { get; set; }
        public bool IsWellavioCompatible { get; set; }
        public string InstalledDirectory { get; set; }
        public DateTime? InstalledDate { get; set; }
        public float? EstimatedSize { get; set; }

    }

}
