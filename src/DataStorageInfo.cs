using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Microsoft.VisualStudio.TestTools.TestCaseMigrator
{
    /// <summary>
    /// Class which holds the information about the storage, it still not created, just a refferal to
    /// the source file. it will become a common data source, with same attach, after the user finish
    /// to create the work Items templates.
    /// </summary>
    internal class DataStorageInfo : INotifyPropertyChanged
    {
        private string m_sourceFilePath;
        /// <summary>
        /// Path to the source file which the user wants to use as a data storage.
        /// </summary>
        public string SourceFilePath { 
            get
            {
                return this.m_sourceFilePath;
            }
            set
            {
                this.m_sourceFilePath = value;
                // The result name is the source name without extension, then the current-culture
                // short date with '/' turned into '-', then a new GUID. It has no extension, and
                // every set makes a different name, even for the same path.
                string resultFile = Path.GetFileNameWithoutExtension(value) + DateTime.Now.ToShortDateString().Replace('/', '-') + Guid.NewGuid();
                // A null path, or one whose directory part is null, makes Path.Combine throw after
                // the source path has already been stored.
                this.ResultFile = Path.Combine(Path.GetDirectoryName(value), resultFile);
                this.NotifyPropertyChanged("SourceFilePath");
            }
        }

        public bool IsMultiLineSenseEnabled { get; set; }

        /// <summary>
        /// The orignal and changed superset of headers.
        /// </summary>
        public IList<string> Headers { get; set; }

        /// <summary>
        /// List of all original data source work item.
        /// </summary>
        public IList<DataSourceWorkItem> DSWorkItems { get; private set; }

        /// <summary>
        /// List of all new converted work items.
        /// </summary>
        public IList<DataSourceWorkItem> ResultDSWorkItems { get; set; }

        /// <summary>
        /// Path to the converted data storage.
        /// </summary>
        public string ResultFile { get; set; }

        /// <summary>Initializes a new instance of <see cref="DataStorageInfo"/> class.
        /// </summary>
        public DataStorageInfo()
        {
            this.DSWorkItems = new List<DataSourceWorkItem>();
        }
        /// <summary>
        /// Two DataStorage instances are equals if and only if their source files are the same.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            DataStorageInfo other = obj as DataStorageInfo;
            return other != null && other.SourceFilePath == this.SourceFilePath;
        }

        public static bool operator ==(DataStorageInfo a, DataStorageInfo b)
        {
            // Defined through != so that the null handling lives in one place.
            return !(a != b);
        }

        public static bool operator !=(DataStorageInfo a, DataStorageInfo b)
        {
            // Casting to object makes these null checks compare references instead of calling the
            // overloaded operators again, which would recurse without end.
            object objA = a, objB = b;

            if (objA == null && objB == null)
            {
                return false;
            }

            if (objA == null || objB == null)
            {
                return true;
            }

            // Both are non-null here, so equality comes down to the source paths.
            return !a.Equals(b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Notify Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
