using System;
using System.Collections.Generic;
using System.Management;

namespace FileRecoveryWizard
{
    /// <summary>
    /// What a drive is: a physical disk, a logical drive (partition or volume) or a drive image.
    /// </summary>
    public enum DriveCategory
    {
        Physical,
        Logical,
        Image
    }

    /// <summary>
    /// A node of the drive tree: a physical disk, a logical drive or a drive image.
    /// </summary>
    public abstract class FileSystemElement
    {
        public enum FileSystemType
        {
            PhysDrive,
            LogDrive
        }

        private string _name = "";
        private string _label = "";
        private List<FileSystemElement> _children = new List<FileSystemElement>();

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public FileSystemType Type { get; set; }

        /// <summary>
        /// The logical drives of a physical disk; empty for the others.
        /// </summary>
        public List<FileSystemElement> Children
        {
            get { return _children; }
        }

        /// <summary>
        /// True when the drive can be scanned.
        /// </summary>
        public abstract bool DriveIsReady();

        /// <summary>
        /// Returns the WMI property prop of obj converted to T, or current when obj has no such
        /// property or its value is null.
        /// </summary>
        protected T ReadValue<T>(T current, ManagementObject obj, string prop)
        {
            try
            {
                object value = obj[prop];
                if (value == null)
                    return current;
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (ManagementException)
            {
                return current;
            }
        }
    }
}
