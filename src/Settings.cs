/*
 * Holds the application's user options as properties with declared defaults on top of
 * SettingsBase, plus product constants and program-wide static state such as registration status
 * and the selected drive. The constructor opens or creates a per-version key under
 * HKEY_CURRENT_USER, publishes itself through the static settings field and then calls Create.
 */
using System;
using System.ComponentModel;
using CommonLibrary;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

    /// <summary>
    /// Summary description for Settings
    /// </summary>
    public class Settings : SettingsBase
    {
        /// <summary>
        /// Null until a Settings is constructed; each constructor call replaces it with the new
        /// instance.
        /// </summary>
        public static Settings settings = null;
        //
        // Fields of application settings block
        

        [DefaultValue("English")]
        public String Language
        {
            get;set;
        }

        /// <summary>
        /// DefaultValueAttribute is metadata only: an auto-property starts at its type's default
        /// (false, 0 or null) unless code reads the attribute and assigns the value.
        /// </summary>
        [DefaultValue(true)]
        public Boolean IsFirstStart
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool LogFileEnable
        {
            get;set;
        }

        [DefaultValue("recovery.log")]
        public String LogFileName
        {
            get;set;
        }

        [DefaultValue(1024)]
        public int LogFileMaxSize
        {
            get;set;
        }

        [DefaultValue(true)]
        public Boolean LogFileClear
        {
            get;set;
        }

        [DefaultValue(true)]
        public Boolean LogToSystemDebug
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool _hexViewVisible
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool _drvExplorerLocation
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool _statusBar
        {
            get;set;
        }


        [DefaultValue(@"C:\RecoveredFiles\")]
        public String RecoveryPath
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool NotShowLiteScanResult
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool RunFullscan
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool ShowPreview
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool ShowHexFile
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool ShowProperty
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool ShowStatisticDive
        {
            get;set;
        }

        [DefaultValue(false)]
        public bool ShowDriveHex
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool ShowSplash
        {
            get;set;
        }

        [DefaultValue(true)]
        public Boolean ConfirmAppExit
        {
            get;set;
        }
        [DefaultValue(true)]
        public Boolean ConfirmScanAbort
        {
            get;set;
        }
        [DefaultValue(true)]
        public Boolean ConfirmRecoveryAbort
        {
            get;set;
        }
        [DefaultValue(true)]
        public Boolean ConfirmTryOpen
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool TempSystem
        {
            get;set;
        }

        [DefaultValue(10)]
        public int ReadMaxRetries
        {
            get;set;
        }

        [DefaultValue(0)]
        public int ReadPauseBetweenRetries
        {
            get;set;
        }

        [DefaultValue(true)]
        public bool ShowExists
        {
            get;set;
        }
        [DefaultValue(true)]
        public bool ShowEmpty
        {
            get;set;
        }
        [DefaultValue(false)]
        public bool CheckDeleted
        {
            get;set;
        }

        /// <summary>
        /// Backing field for TempFolder, the one option here with an explicit field.
        /// </summary>
        private string tempfolder = "";
        [DefaultValue("")]
        public string TempFolder
        {
            // A null or empty stored value reads back as Path.GetTempPath(), so assigning ""
            // restores the system temp folder while the stored field stays empty.
            get { return (String.IsNullOrEmpty(tempfolder)) ? Path.GetTempPath() : tempfolder; }
            set{tempfolder = value;}
        }

        [DefaultValue("")]
        public string defsignID
        {
            get;set;
        }
        /// <summary>
        /// A plain field initialised to true, with no DefaultValue attribute, unlike the properties
        /// around it.
        /// </summary>
        public bool LogInterfaceEnable = true;

        [DefaultValue(true)]
        public bool KeepFolderStructure { get; set; }

        public const String RegName = "DocumentsRescue Pro";
        public const String HelpFile = "documentrescuepro.chm";

        public const String Feedback = "http://www.bravirex.example/testimonials/";
        public const String Support = "www.BraviRex.example/support";
        public const String Order = "www.BraviRex.example/order";
        public const String NORREMEXLink = "www.BraviRex.example";
        public const String CompanyName = "BraviRex";
        public const String productcode = "ODRP";
        public const String myico = "doc_256.png";
        public const String ProgrammName = "DocumentsRescue Pro";
        public const String webProgrammName = "DocumentsRescuePro";
        public const String ProgrammPrice = "$34.95";
        public const String HomePage = "www.BraviRex.example/products/documentsrescuepro";
        /// <summary>
        /// File extensions without dots or wildcards, separated by semicolons; splitting on ';'
        /// yields entries such as "pdf", "doc" and "docx".
        /// </summary>
        public const string extension = "max;3ds;lit;pdf;eps;chm;hlp;txt;xml;rtf;wri;wpc;wks;wk1;vcf;zip;rar;cab;tar;lzh;gzip;gz;ace;ain;arj;bzip;ha;hyp;jar;rk;uc2;z;zoo;mdb;accdb;pgp;xls;ppt;pub;puz;mpp;vsd;wps;cal;doc;xlsx;docx;gsa;xsn;one;pptx;html;htm;mht";
        

        /// <summary>
        /// Status of registration for the application
        /// </summary>
        public static RegStatus DemoN = RegStatus.trial;

        /// <summary>
        /// available limit in trial mode
        /// </summary>
        public const long SizeLimitation = 65536;

        public const int TrialPeriod = 30;

        public static bool FlagRestore = false;

        public static bool IsNorremex = false;

        /// <summary>
        /// Selected Drive
        /// </summary>
        public static FileRecoveryWizard.FileSystemElement SelectedDrive = null;



        /// <summary>
        /// TempFolder is assigned the system temp path first, so it holds a concrete value rather
        /// than relying on the getter fallback. CreateSubKey opens the key when it already exists
        /// and creates it otherwise, and the instance is published through settings before Create
        /// runs.
        /// </summary>
        public Settings()
        {
            TempFolder = Path.GetTempPath();

            registryKey = Registry.CurrentUser.CreateSubKey(SettingsPath + @"\Settings\");
            settings = this;
            Create();
        }

        /// <summary>
        /// Registration states; DemoN starts at trial.
        /// </summary>
        public enum RegStatus
        {
            ok,
            trial,
            blocked
        }

        public static string SettingsPath = @"Software\BraviRex\DocumentsRescue Pro\" + Utils.GetVersionLite();

        public static int TrialDays = 30;
        public static string ProgramVersion = Utils.GetVersionLite();
        public static string RName = "Unregistred";
        public static int Quantity = 0;
    }
