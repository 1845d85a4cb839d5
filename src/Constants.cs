/// <summary>
/// Holds the program's user-visible texts as public static string fields: captions, button labels,
/// messages, column headers and format templates. Nearly every field is set by calling
/// IniFile.IniReadValue with three arguments: a section name, a key equal to the field's own name,
/// and an English text. All these initializers run in textual order as part of one type
/// initializer, so the first use of the class reads every key at once, and nothing here reads them
/// again. Many values are composite-format templates whose {0}-style placeholders callers fill in.
/// The fields are writable, so any later assignment changes the text for every reader that comes
/// after it.
/// </summary>
public class Constants
{
    /// <summary>
    /// The constructor is empty. Every field is static, so an instance holds no state of its own,
    /// and creating one does not re-read any key.
    /// </summary>
    public Constants()
    {
    }

    // 1. Step Name
    public static string StepWelcomeName = IniFile.IniReadValue("StepNames", "StepWelcomeName", "Welcome");
    /// <summary>
    /// The key argument repeats the field name exactly, as it does for every field read through
    /// IniReadValue. Renaming the field leaves the key unchanged. Editing the key string means a
    /// translation entry stored under the old key no longer reaches this field.
    /// </summary>
    public static string StepWelcomeBottomText = IniFile.IniReadValue("StepNames", "StepWelcomeBottomText", "Click Next to continue...");

    // 2. Authentification Name
    public static string StepRegistrationName = IniFile.IniReadValue("StepNames", "StepRegistrationName", "Program registration");
    /// <summary>
    /// This is the same English as StepWelcomeBottomText and StepTypeBottomText, but it has its own
    /// key. The three texts can therefore be translated differently even though the built-in
    /// wording matches.
    /// </summary>
    public static string StepRegistrationBottomText = IniFile.IniReadValue("StepNames", "StepRegistrationBottomText", "Click Next to continue...");

    // 3. Drive Name
    public static string StepDriveName = IniFile.IniReadValue("StepNames", "StepDriveName", "Step 1 of 6: Select drive");
    /// <summary>
    /// This is the first of the step names that carry a "Step n of 6" counter. The counted steps
    /// run from drive selection here to the sector-scan results at StepFullScanResultName. The
    /// welcome, registration and final steps have no number.
    /// </summary>
    public static string StepDriveBottomText = IniFile.IniReadValue("StepNames", "StepDriveBottomText", "Select drive and click Next to continue...");

    // 4. Lite Scan Name
    public static string StepLiteScanName = IniFile.IniReadValue("StepNames", "StepLiteScanName", "Step 2 of 6: Scanning the file system...");
    /// <summary>
    /// The English text is identical to StepFullScanBottomText. Each scan step has its own key, so
    /// a translation can word the quick and the sector scan differently.
    /// </summary>
    public static string StepLiteScanBottomText = IniFile.IniReadValue("StepNames", "StepLiteScanBottomText", "Click Start and wait. Then click Next to preview found files...");

    // 5. Scan Result Name
    public static string StepScanResultName = IniFile.IniReadValue("StepNames", "StepScanResultName", "Step 3 of 6: View and recover after file system scan");
    /// <summary>
    /// This long sentence is one value with no placeholders. Any line breaking in the UI must come
    /// from the control that shows it, not from this string.
    /// </summary>
    public static string StepScanResultBottomText = IniFile.IniReadValue("StepNames", "StepScanResultBottomText", "If you can't see the files(s) you were looking for, press Next to carry out the deep scan. The program will scan every sector on your drive (it may take some time).");

    // 6. Choose File Type Name
    public static string StepTypeName = IniFile.IniReadValue("StepNames", "StepTypeName", "Step 4 of 6: Select file types");
    /// <summary>
    /// The type-selection step is counter 4 of 6. It sits between the file-system results and the
    /// sector scan, so a translated counter must keep this order to match the neighbouring names.
    /// </summary>
    public static string StepTypeBottomText = IniFile.IniReadValue("StepNames", "StepTypeBottomText", "Click Next to continue...");

    // 7. Full Scan Name
    public static string StepFullScanName = IniFile.IniReadValue("StepNames", "StepFullScanName", "Step 5 of 6: Scanning drive sectors...");
    /// <summary>
    /// This is the bottom text for the sector-scan step and mirrors StepLiteScanBottomText word for
    /// word under a separate key.
    /// </summary>
    public static string StepFullScanBottomText = IniFile.IniReadValue("StepNames", "StepFullScanBottomText", "Click Start and wait. Then click Next to preview found files...");

    // 8. Full Scan Search Result
    public static string StepFullScanResultName = IniFile.IniReadValue("StepNames", "StepFullScanResultName", "Step 6 of 6: View and recover after sector scan");
    /// <summary>
    /// This is the last counted step, 6 of 6. Its bottom text points forward to the summary step
    /// named by StepFinallyName.
    /// </summary>
    public static string StepFullScanResultBottomText = IniFile.IniReadValue("StepNames", "StepFullScanResultBottomText", "Click Next to view recovery summary...");

    // 9. Finally
    public static string StepFinallyName = IniFile.IniReadValue("StepNames", "StepFinallyName", "Recovery completed");
    public static string StepFinallyBottomText = IniFile.IniReadValue("StepNames", "StepFinallyBottomText", "");

    //Settings Dialog - Log
    public static string LogTop = IniFile.IniReadValue("Log", "LogTop", "Log");
    /// <summary>
    /// Column captions for the log list. The keys are numbered 2 and 3; the first field of this
    /// section is LogTop, which has no column number.
    /// </summary>
    public static string LogClm2 = IniFile.IniReadValue("Log", "LogClm2", "Date/Time");
    /// <summary>
    /// This is the event column header. It is read from the "Log" section like LogClm2, so both
    /// headers are translated together.
    /// </summary>
    public static string LogClm3 = IniFile.IniReadValue("Log", "LogClm3", "Event");

    //Settings Dialog - File Types
    public static string FileTypesTop = IniFile.IniReadValue("FileTypes", "FileTypesTop", "File types that should be searched for and recovered:");
    /// <summary>
    /// The two menu captions that check and uncheck all entries share the "FileTypes" section with
    /// the heading text above them.
    /// </summary>
    public static string FileTypesmCheck = IniFile.IniReadValue("FileTypes", "FileTypesmCheck", "Check All");
    /// <summary>
    /// This is the counterpart of FileTypesmCheck. The key spelling must match the ini entry
    /// exactly for a translation to apply.
    /// </summary>
    public static string FileTypesmUncheck = IniFile.IniReadValue("FileTypes", "FileTypesmUncheck", "Uncheck All");

    //DriveExplorer
    public static string DriveExplorer_WarningC = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_WarningC", "Warning");
    /// <summary>
    /// The backslash-quote pairs are C# escapes. The English text therefore contains plain double
    /// quotes around the button name. It is a yes/no question whose caption is
    /// DriveExplorer_WarningC.
    /// </summary>
    public static string DriveExplorer_Warning = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_Warning", "You haven't restored any of the files. Please make sure that you have marked all required files and pressed the \"Recover\" button in the current dialogue. Do you want to move on to the next step?");

    /// <summary>
    /// These are labels for group and type entries that have no better name. They are distinct keys
    /// even though both are single words.
    /// </summary>
    public static string DriveExplorer_UnknownGroup = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_UnknownGroup", "Unknown");
    /// <summary>
    /// This is the fallback type label. It is a plain word with no placeholder, so it can be used
    /// as-is without formatting.
    /// </summary>
    public static string DriveExplorer_OtherType = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_OtherType", "Other");

    /// <summary>
    /// This template has a single placeholder, {0}. string.Format throws FormatException when a
    /// template refers to an index beyond the arguments passed. A translation should therefore keep
    /// only {0} here.
    /// </summary>
    public static string DriveExplorer_FoundRecords = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FoundRecords", "Found {0} Records");

    /// <summary>
    /// The device name goes inside square brackets. For example, formatting with "C:" gives
    /// "Analyzing device [C:]".
    /// </summary>
    public static string DriveExplorer_OpenDrive = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_OpenDrive", "Analyzing device [{0}]");

    /// <summary>
    /// This template has two placeholders, {0} and {1}, with {1} in parentheses. For example,
    /// arguments "12 MB" and "12582912" give "SizeOf result in memory: 12 MB (12582912)".
    /// </summary>
    public static string DriveExplorer_SizeResult = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_SizeResult", "SizeOf result in memory: {0} ({1})");

    /// <summary>
    /// This is a fixed error line with no placeholder. It is one of several status texts in this
    /// section that read as complete log entries.
    /// </summary>
    public static string DriveExplorer_FailedScan = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FailedScan", "Failed to scan drives.");
    /// <summary>
    /// The ERROR and Success variants share the prefix "Creating a list of files...". Only the
    /// outcome word differs, so a translation should keep the shared part identical.
    /// </summary>
    public static string DriveExplorer_ListFilesError = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_ListFilesError", "Creating a list of files... ERROR!");
    /// <summary>
    /// This is the success counterpart of DriveExplorer_ListFilesError, stored under its own key.
    /// </summary>
    public static string DriveExplorer_ListFilesSuccess = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_ListFilesSuccess", "Creating a list of files... Success.");

    /// <summary>
    /// This takes a single count through {0}. For example, 250 gives "Found: 250 items".
    /// </summary>
    public static string DriveExplorer_FoundItems = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FoundItems", "Found: {0} items");

    /// <summary>
    /// This is a progress message with no placeholder. The key keeps its spelling as written, and
    /// the ini entry must use the same spelling.
    /// </summary>
    public static string DriveExplorer_CreatingCashe = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_CreatingCashe", "Building cache...");

    /// <summary>
    /// This pairs with DriveExplorer_CreatingCashe as the message shown once caching has succeeded.
    /// </summary>
    public static string DriveExplorer_CashingSuccess = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_CashingSuccess", "Caching lists... Success.");

    /// <summary>
    /// This is a generic wait message. The Preview section carries a separate, longer loading text
    /// under Preview_Loading.
    /// </summary>
    public static string DriveExplorer_PleaseWait = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_PleaseWait", "Please Wait...");

    public static string DriveExplorer_CreatingList = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_CreatingList", "Creating a list...");
    /// <summary>
    /// The drive name replaces {0}. For example, "D:" gives "Drive: D:".
    /// </summary>
    public static string DriveExplorer_Drive = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_Drive", "Drive: {0}");
    public static string DriveExplorer_FilesNotFound = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FilesNotFound", "No files found during file system scan.");
    /// <summary>
    /// This question and the caption on the next line belong to one confirmation. It offers the
    /// sector-wise search when the file-system scan found nothing.
    /// </summary>
    public static string DriveExplorer_FullScanConfirm = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FullScanConfirm", "No files found, execute sector-wise search?");
    /// <summary>
    /// This has the same English as DriveExplorer_WarningC but is a separate key, so the two
    /// captions can differ in a translation.
    /// </summary>
    public static string DriveExplorer_FullScanConfirmCaption = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_FullScanConfirmCaption", "Warning");
    /// <summary>
    /// This is a status line with no placeholder, announcing the start of the sector-wise search.
    /// </summary>
    public static string DriveExplorer_StartingSectorWise = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_StartingSectorWise", "Starting sector-wise file search...");

    /// <summary>
    /// The sorting message and its finished variant share the wording "Sorting list...". The second
    /// adds "Done.".
    /// </summary>
    public static string DriveExplorer_SortingList = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_SortingList", "Sorting list...");
    public static string DriveExplorer_SortingListDone = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_SortingListDone", "Sorting list... Done.");

    /// <summary>
    /// {0} precedes the word "files" and {1} is in parentheses. For example, 3 and "1.2 MB" give
    /// "Selected 3 files (1.2 MB)". DriveExplorer_DeletedFiles follows the same layout.
    /// </summary>
    public static string DriveExplorer_MarkedFiles = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_MarkedFiles", "Selected {0} files ({1})");
    public static string DriveExplorer_DeletedFiles = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_DeletedFiles", "Deleted {0} files ({1})");
    /// <summary>
    /// Four placeholders form two count-and-parenthesis pairs. For example, 10, "4 MB", 40 and "20
    /// MB" give "Files in the list 10 (4 MB), Total 40 files (20 MB)". Callers must pass all four
    /// arguments.
    /// </summary>
    public static string DriveExplorer_InListFiles = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_InListFiles", "Files in the list {0} ({1}), Total {2} files ({3})");

    /// <summary>
    /// This is a heading for the drive statistics, with the drive name in {0}.
    /// </summary>
    public static string DriveExplorer_DriveStatistic = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_DriveStatistic", "Drive {0} statistic");
    /// <summary>
    /// This is the same template as DriveInfo_SizeBytes, but in a different section and under a
    /// different key. {0} is shown first and {1} in brackets before the word "Bytes".
    /// </summary>
    public static string DriveExplorer_DriveStatisticSize = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_DriveStatisticSize", "{0} [{1} Bytes]");

    /// <summary>
    /// These are labels for five view buttons. The first uses its key exactly as spelled, and the
    /// rest name the date kinds that also appear as column headers below.
    /// </summary>
    public static string DriveExplorer_btnStandart = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_btnStandart", "Standard");
    public static string DriveExplorer_btnType = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_btnType", "Type");
    public static string DriveExplorer_btnCreated = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_btnCreated", "Created");
    public static string DriveExplorer_btnAccessed = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_btnAccessed", "Accessed");
    public static string DriveExplorer_btnModified = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_btnModified", "Modified");

    /// <summary>
    /// These are the list column headers. The same words also appear in the Find dialog and the
    /// property sheet under different keys.
    /// </summary>
    public static string DriveExplorer_clmName = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmName", "Name");
    public static string DriveExplorer_clmSize = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmSize", "Size");
    public static string DriveExplorer_clmCreated = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmCreated", "Created");
    public static string DriveExplorer_clmAccessed = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmAccessed", "Accessed");
    public static string DriveExplorer_clmModified = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmModified", "Modified");
    /// <summary>
    /// This header has no counterpart in the view buttons above. It is the only column here that
    /// names a disk position rather than a file attribute.
    /// </summary>
    public static string DriveExplorer_clmFirstSector = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_clmFirstSector", "First Sector");

    /// <summary>
    /// Menu captions that end in "..." follow the Windows convention for commands that open a
    /// further dialog. Those without the ellipsis act directly.
    /// </summary>
    public static string DriveExplorer_miRecover = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miRecover", "Recover...");
    public static string DriveExplorer_miPreview = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miPreview", "Preview");
    /// <summary>
    /// DriveExplorer_miTryOpen and DriveExplorer_miTryOpen2 differ only by the trailing ellipsis.
    /// They have separate keys so that each place using them can be translated on its own.
    /// </summary>
    public static string DriveExplorer_miTryOpen = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miTryOpen", "Try to Open...");
    public static string DriveExplorer_miTryOpen2 = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miTryOpen2", "Try to Open");
    /// <summary>
    /// The menu and toolbar each have an "Open in ..." caption. They are worded differently, here
    /// with "Windows Explorer" and in the toolbar section with "Explorer" alone.
    /// </summary>
    public static string DriveExplorer_miOpenInExplorer = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miOpenInExplorer", "Open in Windows Explorer");
    public static string DriveExplorer_miHexViewer = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miHexViewer", "Hex Viewer");
    public static string DriveExplorer_miFindFile = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miFindFile", "Find File...");
    /// <summary>
    /// The find-and-select and find-and-deselect captions are a pair. The toolbar section repeats
    /// them in different wording under its own keys.
    /// </summary>
    public static string DriveExplorer_miFindAndCheck = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miFindAndCheck", "Find and Select...");
    public static string DriveExplorer_miFindAndUncheck = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miFindAndUncheck", "Find and Deselect...");
    public static string DriveExplorer_miResetSize = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miResetSize", "Reset Size");
    /// <summary>
    /// This caption ends in an ellipsis, unlike its neighbour DriveExplorer_miResetSize. The size
    /// prompts themselves live in the SetNewSize section.
    /// </summary>
    public static string DriveExplorer_miNewSize = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miNewSize", "Set New Size...");
    public static string DriveExplorer_miProperties = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_miProperties", "Properties");

    /// <summary>
    /// This is a single wait message with no placeholder.
    /// </summary>
    public static string DriveExplorer_CreatingTree = IniFile.IniReadValue("DriveExplorer", "DriveExplorer_CreatingTree", "Creating tree. Please wait...");

    //DriveExplorerToolbar
    public static string DriveExplorerToolbar_Recovery = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Recovery", "Recover");
    /// <summary>
    /// The toolbar captions repeat several menu item texts, but in the separate
    /// "DriveExplorerToolbar" section. Translating a menu entry does not change the matching
    /// toolbar button.
    /// </summary>
    public static string DriveExplorerToolbar_Try_Open = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Try_Open", "Try to Open");
    public static string DriveExplorerToolbar_Open_Explorer = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Open_Explorer", "Open in Explorer");
    public static string DriveExplorerToolbar_Find_File = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Find_File", "Find File");
    /// <summary>
    /// Here the toolbar says "Check" and "Uncheck". The menu items for the same actions say
    /// "Select" and "Deselect".
    /// </summary>
    public static string DriveExplorerToolbar_Find_Check = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Find_Check", "Find and Check");
    public static string DriveExplorerToolbar_Find_Uncheck = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Find_Uncheck", "Find and Uncheck");
    /// <summary>
    /// This toggle caption has no menu counterpart in this class.
    /// </summary>
    public static string DriveExplorerToolbar_Show_Deleted = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Show_Deleted", "Show Deleted");
    public static string DriveExplorerToolbar_Properties = IniFile.IniReadValue("DriveExplorerToolbar", "DriveExplorerToolbar_Properties", "Properties");

    //Preview
    public static string Preview_ExistsElemets = IniFile.IniReadValue("Preview", "Preview_ExistsElemets", "Existing elements: {0}");
    /// <summary>
    /// The existing and deleted counts are two separate one-placeholder templates, not a single
    /// combined line.
    /// </summary>
    public static string Preview_DeletedElemets = IniFile.IniReadValue("Preview", "Preview_DeletedElemets", "Deleted elements: {0}");
    /// <summary>
    /// The three picture details each take one value. Preview_PicDimensions alone takes two, width
    /// and height, joined by an "x".
    /// </summary>
    public static string Preview_PicName = IniFile.IniReadValue("Preview", "Preview_PicName", "Name: {0}");
    /// <summary>
    /// For example, 800 and 600 give "Dimensions: 800x600 Pixels".
    /// </summary>
    public static string Preview_PicDimensions = IniFile.IniReadValue("Preview", "Preview_PicDimensions", "Dimensions: {0}x{1} Pixels");
    public static string Preview_PicSize = IniFile.IniReadValue("Preview", "Preview_PicSize", "Size: {0}");

    /// <summary>
    /// This is the tab caption for the preview. It has no placeholder, unlike the log-style lines
    /// that follow.
    /// </summary>
    public static string Preview_TabName = IniFile.IniReadValue("Preview", "Preview_TabName", "Preview");
    public static string Preview_Create = IniFile.IniReadValue("Preview", "Preview_Create", "Create preview: '{0}'");
    /// <summary>
    /// Preview_IsFile, Preview_Size, Preview_DataRuns and Preview_IsDeleted each wrap their value
    /// in single quotes. For example, True gives "IsFile: 'True'".
    /// </summary>
    public static string Preview_IsFile = IniFile.IniReadValue("Preview", "Preview_IsFile", "IsFile: '{0}'");
    public static string Preview_Size = IniFile.IniReadValue("Preview", "Preview_Size", "Size: '{0}'");
    public static string Preview_DataRuns = IniFile.IniReadValue("Preview", "Preview_DataRuns", "Data runs: '{0}'");
    public static string Preview_IsDeleted = IniFile.IniReadValue("Preview", "Preview_IsDeleted", "Deleted: '{0}'");
    /// <summary>
    /// The extension and type fallbacks are both "unknown" but have separate keys, so a language
    /// can use different words for the two.
    /// </summary>
    public static string Preview_UnknownExtension = IniFile.IniReadValue("Preview", "Preview_UnknownExtension", "unknown");
    public static string Preview_UnknownType = IniFile.IniReadValue("Preview", "Preview_UnknownType", "unknown");
    /// <summary>
    /// {0} sits in brackets and {1} follows it. For example, "JPG" and "Image" give "Type detected
    /// by the signature: [JPG] Image".
    /// </summary>
    public static string Preview_SignTypeDetect = IniFile.IniReadValue("Preview", "Preview_SignTypeDetect", "Type detected by the signature: [{0}] {1}");
    public static string Preview_CreateError = IniFile.IniReadValue("Preview", "Preview_CreateError", "Create preview error");

    /// <summary>
    /// These three preview states have no placeholders: not possible, loading and unknown
    /// signature.
    /// </summary>
    public static string Preview_NotPosible = IniFile.IniReadValue("Preview", "Preview_NotPosible", "Preview for selected item is not possible.");
    public static string Preview_Loading = IniFile.IniReadValue("Preview", "Preview_Loading", "Loading... Please Wait...");
    /// <summary>
    /// This is a whole line with its own "Type:" prefix. It does not reuse Preview_UnknownType.
    /// </summary>
    public static string Preview_SignatureUnkn = IniFile.IniReadValue("Preview", "Preview_SignatureUnkn", "Type: unknown");

    //MAIN
    public static string w157 = IniFile.IniReadValue("Main", "w157", "Confirmation");
    /// <summary>
    /// This is the question that goes with w157, the caption read just above it. Both sit in the
    /// "Main" section under these names.
    /// </summary>
    public static string w158 = IniFile.IniReadValue("Main", "w158", "Are you sure you want to exit the application?");
    /// <summary>
    /// The ampersand in these main-window labels follows the Windows access-key convention. A
    /// translation that keeps an ampersand keeps a keyboard shortcut on that label.
    /// </summary>
    public static string wMenu = IniFile.IniReadValue("Main", "wMenu", "&Menu");
    public static string wBack = IniFile.IniReadValue("Main", "wBack", "< &Back");
    public static string wNext = IniFile.IniReadValue("Main", "wNext", "&Next >");
    /// <summary>
    /// wClose1 and wClose2 differ only by the ellipsis and are kept under separate keys.
    /// </summary>
    public static string wClose1 = IniFile.IniReadValue("Main", "wClose1", "&Close...");
    public static string wClose2 = IniFile.IniReadValue("Main", "wClose2", "&Close");
    /// <summary>
    /// The F1 key name is part of the label text itself. A translation should carry it along.
    /// </summary>
    public static string wHelp = IniFile.IniReadValue("Main", "wHelp", "&Help (F1)");

    /// <summary>
    /// Drive-menu captions. Those ending in "..." open a further dialog, following the Windows
    /// convention.
    /// </summary>
    public static string Main_miDrive = IniFile.IniReadValue("Main", "Main_miDrive", "Drive");
    public static string Main_miDriveOpen = IniFile.IniReadValue("Main", "Main_miDriveOpen", "Open Drive Files");
    public static string Main_miDriveScan = IniFile.IniReadValue("Main", "Main_miDriveScan", "Full Drive Scan...");
    public static string Main_miDriveScanLost = IniFile.IniReadValue("Main", "Main_miDriveScanLost", "Scan Lost Drives...");
    public static string Main_miDriveHex = IniFile.IniReadValue("Main", "Main_miDriveHex", "Hex Viewer");
    /// <summary>
    /// Creating, loading and removing an image are three captions. Only the first two carry an
    /// ellipsis.
    /// </summary>
    public static string Main_miDriveCreateImage = IniFile.IniReadValue("Main", "Main_miDriveCreateImage", "Create Drive Image...");
    public static string Main_miDriveLoadImage = IniFile.IniReadValue("Main", "Main_miDriveLoadImage", "Load Drive Image...");
    public static string Main_miDriveImageRemove = IniFile.IniReadValue("Main", "Main_miDriveImageRemove", "Remove Drive Image");
    public static string Main_miDriveRescan = IniFile.IniReadValue("Main", "Main_miDriveRescan", "Rescan Drives");
    /// <summary>
    /// The remove, save and open entries for scan information are separate keys in the "Main"
    /// section.
    /// </summary>
    public static string Main_miDriveRemoveScanInfo = IniFile.IniReadValue("Main", "Main_miDriveRemoveScanInfo", "Remove Scan Information");
    public static string Main_miDriveSaveScanInfo = IniFile.IniReadValue("Main", "Main_miDriveSaveScanInfo", "Save Scan Information...");
    public static string Main_miDriveOpenScanInfo = IniFile.IniReadValue("Main", "Main_miDriveOpenScanInfo", "Open Scan Information...");

    /// <summary>
    /// This is the caption for the top node of the drive tree. It is read like the menu texts
    /// around it.
    /// </summary>
    public static string Main_RootNode = IniFile.IniReadValue("Main", "Main_RootNode", "Computer");

    /// <summary>
    /// These three menu captions lack the "Main_" prefix but are still read from the "Main"
    /// section.
    /// </summary>
    public static string miSettings = IniFile.IniReadValue("Main", "miSettings", "Settings...");
    public static string miPurchase = IniFile.IniReadValue("Main", "miPurchase", "Purchase...");
    public static string miEnterCode = IniFile.IniReadValue("Main", "miEnterCode", "Enter Code...");

    public static string miAbout = IniFile.IniReadValue("Main", "miAbout", "About...");

    /// <summary>
    /// This is a literal template, not read through IniReadValue. It cannot be changed per
    /// language. It joins two values with a colon and a space; for example, "A" and "B" give "A:
    /// B".
    /// </summary>
    public static string regName = "{0}: {1}";
    /// <summary>
    /// This is read from "Main" like the menu texts. Unlike regName just above it, it can be
    /// translated.
    /// </summary>
    public static string regNameJ = IniFile.IniReadValue("Main", "regNameJ", "Registered");

    /// <summary>
    /// The try-to-open caption in the main section is separate from DriveExplorer_miTryOpen2,
    /// although the English matches.
    /// </summary>
    public static string Main_TryOpen = IniFile.IniReadValue("Main", "Main_TryOpen", "Try to Open");
    /// <summary>
    /// Main_TryOpenW1, Main_TryOpenW2 and Main_TryOpenW3 are three separate sentences. Splitting
    /// them lets a caller arrange them in one message whose caption is Main_TryOpenWTitle.
    /// </summary>
    public static string Main_TryOpenW1 = IniFile.IniReadValue("Main", "Main_TryOpenW1", "You are trying to recover file(s) into a temporary folder of the same drive.");
    public static string Main_TryOpenW2 = IniFile.IniReadValue("Main", "Main_TryOpenW2", "Recovery can cause lost file(s) data overwrite.");
    /// <summary>
    /// Only the third sentence ends in a question. It is the one a yes/no answer refers to.
    /// </summary>
    public static string Main_TryOpenW3 = IniFile.IniReadValue("Main", "Main_TryOpenW3", "Choosing temporary folder on another drive is strongly recommended. Proceed with file opening?");
    public static string Main_TryOpenWTitle = IniFile.IniReadValue("Main", "Main_TryOpenWTitle", "Caution");

    //About
    public static string About_Below = IniFile.IniReadValue("About", "About_Below", "Below is the list of people involved in creating the best data-recovery tool.");
    /// <summary>
    /// These About-box labels all end in a colon and are followed by values supplied elsewhere.
    /// </summary>
    public static string About_Concept = IniFile.IniReadValue("About", "About_Concept", "Concept, management:");
    public static string About_Graphic = IniFile.IniReadValue("About", "About_Graphic", "Graphic design:");
    public static string About_Programming = IniFile.IniReadValue("About", "About_Programming", "Programming:");
    public static string About_Proofreading = IniFile.IniReadValue("About", "About_Proofreading", "Proofreading:");
    public static string About_Copyright = IniFile.IniReadValue("About", "About_Copyright", "Copyright");
    /// <summary>
    /// The version text is inserted in place of {0}.
    /// </summary>
    public static string About_Version = IniFile.IniReadValue("About", "About_Version", "Version: {0}");
    public static string About_Recover = IniFile.IniReadValue("About", "About_Recover", "Recover deleted and lost files.");
    public static string About_Home = IniFile.IniReadValue("About", "About_Home", "Home page:");
    public static string About_Support = IniFile.IniReadValue("About", "About_Support", "Support:");
    /// <summary>
    /// This text contains an HTML line-break tag rather than a newline character. A translation
    /// should keep that tag where the line is meant to break.
    /// </summary>
    public static string About_Protected = IniFile.IniReadValue("About", "About_Protected", "This program is protected by copyright law and<br>international agreements.");
    public static string About_Licensed = IniFile.IniReadValue("About", "About_Licensed", "Licensed to:");
    public static string About_Copies = IniFile.IniReadValue("About", "About_Copies", "Copies licensed:");
    /// <summary>
    /// This is the About-box wording for the unregistered state. The Registration section has its
    /// own "Unregistered" text under a different key.
    /// </summary>
    public static string About_NotReg = IniFile.IniReadValue("About", "About_NotReg", "Not Registered");

    /// <summary>
    /// The two buttons of the About box. About_EnterCode has the same English as miEnterCode but a
    /// separate key.
    /// </summary>
    public static string About_OrderNow = IniFile.IniReadValue("About", "About_OrderNow", "Order Now");
    public static string About_EnterCode = IniFile.IniReadValue("About", "About_EnterCode", "Enter Code...");

    public static string About_Title = IniFile.IniReadValue("About", "About_Title", "About");

    // Registration
    public static string Registration_RegistredTo = IniFile.IniReadValue("Registration", "Registration_RegistredTo", "{0}: Registered to {1}");
    /// <summary>
    /// {0} comes first and {1} follows "Registered to". For example, "App" and "Ann" give "App:
    /// Registered to Ann".
    /// </summary>
    public static string Registration_Trial = IniFile.IniReadValue("Registration", "Registration_Trial", "{0}: Demo");
    /// <summary>
    /// This one has no placeholder, unlike Registration_RegistredTo and Registration_Trial around
    /// it.
    /// </summary>
    public static string Registration_Unregistred = IniFile.IniReadValue("Registration", "Registration_Unregistred", "Unregistered");
    /// <summary>
    /// This menu item caption uses the ampersand access-key marker on its first letter.
    /// </summary>
    public static string Registration_MenuItem = IniFile.IniReadValue("Registration", "Registration_MenuItem", "&Insert");

    // Registration Form
    public static string Registration_RegOK = IniFile.IniReadValue("Registration", "Registration_RegOK", "Thank you for registering!");
    public static string Registration_RegMsgTitle = IniFile.IniReadValue("Registration", "Registration_RegMsgTitle", "Registration");
    /// <summary>
    /// The success and error texts of the registration form share the caption
    /// Registration_RegMsgTitle.
    /// </summary>
    public static string Registration_RegError = IniFile.IniReadValue("Registration", "Registration_RegError", "Invalid registration key!");
    /// <summary>
    /// Registration_TrialTitle1 and Registration_TrialExpired have identical English but separate
    /// keys.
    /// </summary>
    public static string Registration_TrialTitle1 = IniFile.IniReadValue("Registration", "Registration_TrialTitle1", "The trial period has expired.");
    /// <summary>
    /// {0} is inside parentheses before "file size". It is the same kind of value that
    /// Registration_TrialLimit places after "under".
    /// </summary>
    public static string Registration_TrialTitle2 = IniFile.IniReadValue("Registration", "Registration_TrialTitle2", "Demo limitation ({0} file size)");
    public static string Registration_TrialLimit = IniFile.IniReadValue("Registration", "Registration_TrialLimit", "This is an unregistered copy. You can recover files under {0}.");
    /// <summary>
    /// {0} sits in parentheses after "The activated version". It is the only placeholder in this
    /// long sentence.
    /// </summary>
    public static string Registration_TrialLike = IniFile.IniReadValue("Registration", "Registration_TrialLike", "If you enjoy this software, you are invited to order and register it. The activated version ({0}) does not have any limitations and can process as many files as possible. We provide full support and assistance to our subscribers.");
    public static string Registration_TrialExpired = IniFile.IniReadValue("Registration", "Registration_TrialExpired", "The trial period has expired.");

    // Sign Window
    public static string Sign_Title = IniFile.IniReadValue("Registration", "Sign_Title", "Entering registration key");
    /// <summary>
    /// The Sign_ fields are read from the "Registration" section, not from one named after their
    /// prefix. A translation file must list them there.
    /// </summary>
    public static string Sign_lblTop = IniFile.IniReadValue("Registration", "Sign_lblTop", "Please enter a code");
    public static string Sign_lblHint = IniFile.IniReadValue("Registration", "Sign_lblHint", "Hint: Press Ctrl+V to paste a key from clipboard.");
    /// <summary>
    /// These are the OK, Cancel and Help buttons of the key-entry window. Each uses the ampersand
    /// marker on its first letter.
    /// </summary>
    public static string Sign_btnOK = IniFile.IniReadValue("Registration", "Sign_btnOK", "&OK");
    public static string Sign_btnCancel = IniFile.IniReadValue("Registration", "Sign_btnCancel", "&Cancel");
    public static string Sign_btnHelp = IniFile.IniReadValue("Registration", "Sign_btnHelp", "&Help");

    // Trial Window
    public static string Trial_lblAct0 = IniFile.IniReadValue("Registration", "Trial_lblAct0", "Activation code can be ordered online, over the phone, or by email. Please visit this page to see available options:");
    /// <summary>
    /// The Trial_ fields also come from the "Registration" section. Trial_lblAct0 through
    /// Trial_lblAct2 are independent paragraphs.
    /// </summary>
    public static string Trial_lblAct1 = IniFile.IniReadValue("Registration", "Trial_lblAct1", "* Activation code will be emailed to you within a few minutes.");
    public static string Trial_lblAct2 = IniFile.IniReadValue("Registration", "Trial_lblAct2", "Your feedback is welcome. Feel free to send us any comments, bug reports and suggestions. We will be happy to hear from you:");
    /// <summary>
    /// Trial_btnPurchase and Trial_btnEnter end in an ellipsis, while Trial_btnContinue does not.
    /// </summary>
    public static string Trial_btnPurchase = IniFile.IniReadValue("Registration", "Trial_btnPurchase", "&Purchase license...");
    public static string Trial_btnEnter = IniFile.IniReadValue("Registration", "Trial_btnEnter", "&Enter code...");
    public static string Trial_btnContinue = IniFile.IniReadValue("Registration", "Trial_btnContinue", "&Continue");

    /// <summary>
    /// The regStep fields are also in "Registration". Only regStep5 holds a placeholder.
    /// </summary>
    public static string regStep1 = IniFile.IniReadValue("Registration", "regStep1", "If you have already registered:");
    public static string regStep2 = IniFile.IniReadValue("Registration", "regStep2", "Thank you for your choice of our software and we hope that it will provide everything you need. With any questions or suggestions you may have, please contact us using the online form here:");
    public static string regStep3 = IniFile.IniReadValue("Registration", "regStep3", "&Enter...");
    public static string regStep4 = IniFile.IniReadValue("Registration", "regStep4", "Limitation of the unregistered copy:");
    /// <summary>
    /// {0} is placed after "under", as in Registration_TrialLimit. This sentence adds a closing
    /// clause about needing a licence.
    /// </summary>
    public static string regStep5 = IniFile.IniReadValue("Registration", "regStep5", "This is an unregistered copy. You can recover files under {0}. After that, you will need a valid licence.");
    public static string regStep6 = IniFile.IniReadValue("Registration", "regStep6", "Click here to purchase a license and remove this limitation.");

    /// <summary>
    /// These are the drive-list heading and its five column captions. They are read from the
    /// "Drives" section.
    /// </summary>
    public static string Drives_lblTop = IniFile.IniReadValue("Drives", "Drives_lblTop", "Select the drive letter of your card reader, digital device or hard drive:");
    public static string Drives_clmName = IniFile.IniReadValue("Drives", "Drives_clmName", "Name");
    public static string Drives_clmLabel = IniFile.IniReadValue("Drives", "Drives_clmLabel", "Label");
    /// <summary>
    /// This column caption holds only the letters FS. A translation can spell it out, since it is a
    /// plain caption.
    /// </summary>
    public static string Drives_clmFS = IniFile.IniReadValue("Drives", "Drives_clmFS", "FS");
    public static string Drives_clmStart = IniFile.IniReadValue("Drives", "Drives_clmStart", "Start");
    public static string Drives_clmSize = IniFile.IniReadValue("Drives", "Drives_clmSize", "Size");

    // DriveInfo

    public static string DriveInfo_ImageIdentificator = IniFile.IniReadValue("DriveInfo", "DriveInfo_ImageIdentificator", "Image Identification");
    /// <summary>
    /// The DriveInfo fields name the rows of a property list. Its two columns take
    /// DriveInfo_clmName and DriveInfo_clmValue.
    /// </summary>
    public static string DriveInfo_Name = IniFile.IniReadValue("DriveInfo", "DriveInfo_Name", "Name");
    public static string DriveInfo_Volume = IniFile.IniReadValue("DriveInfo", "DriveInfo_Volume", "Volume Label");
    public static string DriveInfo_SysPath = IniFile.IniReadValue("DriveInfo", "DriveInfo_SysPath", "System Path");
    public static string DriveInfo_Category = IniFile.IniReadValue("DriveInfo", "DriveInfo_Category", "Category");
    public static string DriveInfo_Properties = IniFile.IniReadValue("DriveInfo", "DriveInfo_Properties", "Properties");
    public static string DriveInfo_TotalSpace = IniFile.IniReadValue("DriveInfo", "DriveInfo_TotalSpace", "Total space");
    public static string DriveInfo_DriveType = IniFile.IniReadValue("DriveInfo", "DriveInfo_DriveType", "Drive Type");
    public static string DriveInfo_DateCreated = IniFile.IniReadValue("DriveInfo", "DriveInfo_DateCreated", "Date Created");
    public static string DriveInfo_TimeCreated = IniFile.IniReadValue("DriveInfo", "DriveInfo_TimeCreated", "Time Created");
    public static string DriveInfo_FileSystem = IniFile.IniReadValue("DriveInfo", "DriveInfo_FileSystem", "File System");
    public static string DriveInfo_Geometry = IniFile.IniReadValue("DriveInfo", "DriveInfo_Geometry", "Geometry");
    public static string DriveInfo_TotalSectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_TotalSectors", "Total Sectors");
    public static string DriveInfo_BytesPerSector = IniFile.IniReadValue("DriveInfo", "DriveInfo_BytesPerSector", "Bytes Per Sector");
    public static string DriveInfo_ClasterSize = IniFile.IniReadValue("DriveInfo", "DriveInfo_ClasterSize", "Cluster Size");
    public static string DriveInfo_TotalClasters = IniFile.IniReadValue("DriveInfo", "DriveInfo_TotalClasters", "Total Clusters");
    public static string DriveInfo_State = IniFile.IniReadValue("DriveInfo", "DriveInfo_State", "State");
    /// <summary>
    /// DriveInfo_Ready and DriveInfo_NotReady are the two state words. DriveInfo_State is the row
    /// label they appear next to.
    /// </summary>
    public static string DriveInfo_Ready = IniFile.IniReadValue("DriveInfo", "DriveInfo_Ready", "Ready");
    public static string DriveInfo_NotReady = IniFile.IniReadValue("DriveInfo", "DriveInfo_NotReady", "Not Ready");
    /// <summary>
    /// The list is grouped under headings: Image, Logical Disk and Device Identification, Partition
    /// Structure, and the geometry headings. Each heading has its own key.
    /// </summary>
    public static string DriveInfo_LogicalDiscIdent = IniFile.IniReadValue("DriveInfo", "DriveInfo_LogicalDiscIdent", "Logical Disk Identification");
    public static string DriveInfo_OSObject = IniFile.IniReadValue("DriveInfo", "DriveInfo_OSObject", "OS Object");
    public static string DriveInfo_Description = IniFile.IniReadValue("DriveInfo", "DriveInfo_Description", "Description");
    public static string DriveInfo_SerialNumber = IniFile.IniReadValue("DriveInfo", "DriveInfo_SerialNumber", "Serial Number");
    public static string DriveInfo_PartitionStruct = IniFile.IniReadValue("DriveInfo", "DriveInfo_PartitionStruct", "Partition Structure");
    public static string DriveInfo_Boot = IniFile.IniReadValue("DriveInfo", "DriveInfo_Boot", "Boot Indicator");
    public static string DriveInfo_Rewrite = IniFile.IniReadValue("DriveInfo", "DriveInfo_Rewrite", "Rewrite Partition");
    public static string DriveInfo_Recognized = IniFile.IniReadValue("DriveInfo", "DriveInfo_Recognized", "Recognized Partition");
    public static string DriveInfo_PartitionNumber = IniFile.IniReadValue("DriveInfo", "DriveInfo_PartitionNumber", "Partition Number");
    public static string DriveInfo_LogicalGeometry = IniFile.IniReadValue("DriveInfo", "DriveInfo_LogicalGeometry", "Logical Disk Geometry");
    public static string DriveInfo_TotalVolumeSpace = IniFile.IniReadValue("DriveInfo", "DriveInfo_TotalVolumeSpace", "Total Volume Space");
    public static string DriveInfo_TotalPartitionSpace = IniFile.IniReadValue("DriveInfo", "DriveInfo_TotalPartitionSpace", "Total Partition Space");
    public static string DriveInfo_FreeSpace = IniFile.IniReadValue("DriveInfo", "DriveInfo_FreeSpace", "Free Space");
    public static string DriveInfo_PartitionOffset = IniFile.IniReadValue("DriveInfo", "DriveInfo_PartitionOffset", "Partition Offset");
    /// <summary>
    /// These are two size templates with the same shape. {0} comes first, then {1} in brackets
    /// before "Bytes" or "Sectors". For example, "1 GB" and "2097152" give "1 GB [2097152 Sectors]"
    /// with the second template.
    /// </summary>
    public static string DriveInfo_SizeBytes = IniFile.IniReadValue("DriveInfo", "DriveInfo_SizeBytes", "{0} [{1} Bytes]");
    /// <summary>
    /// This one differs from DriveInfo_SizeBytes only in the unit word, so callers pick the
    /// template by unit.
    /// </summary>
    public static string DriveInfo_SizeSectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_SizeSectors", "{0} [{1} Sectors]");
    public static string DriveInfo_VolumeSectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_VolumeSectors", "Total Volume Sectors");
    public static string DriveInfo_PartitionSectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_PartitionSectors", "Total Partition Sectors");
    public static string DriveInfo_SectorsPerClaster = IniFile.IniReadValue("DriveInfo", "DriveInfo_SectorsPerClaster", "Sectors Per Cluster");
    public static string DriveInfo_HiddenSectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_HiddenSectors", "Hidden Sectors");
    public static string DriveInfo_LogicalDiskState = IniFile.IniReadValue("DriveInfo", "DriveInfo_LogicalDiskState", "Logical Disk State");
    public static string DriveInfo_DeviceIdentificator = IniFile.IniReadValue("DriveInfo", "DriveInfo_DeviceIdentificator", "Device Identification");
    public static string DriveInfo_Type = IniFile.IniReadValue("DriveInfo", "DriveInfo_Type", "Type");
    public static string DriveInfo_DeviceNumber = IniFile.IniReadValue("DriveInfo", "DriveInfo_DeviceNumber", "Device Number");
    public static string DriveInfo_MediaType = IniFile.IniReadValue("DriveInfo", "DriveInfo_MediaType", "Media Type");
    public static string DriveInfo_DeviceGeometry = IniFile.IniReadValue("DriveInfo", "DriveInfo_DeviceGeometry", "Device Geometry");
    /// <summary>
    /// The sector, cylinder, track and sectors-per-track labels name the physical geometry rows
    /// under the Device Geometry heading.
    /// </summary>
    public static string DriveInfo_Sectors = IniFile.IniReadValue("DriveInfo", "DriveInfo_Sectors", "Sectors");
    public static string DriveInfo_Cylinders = IniFile.IniReadValue("DriveInfo", "DriveInfo_Cylinders", "Cylinders");
    public static string DriveInfo_TracksPerCylinder = IniFile.IniReadValue("DriveInfo", "DriveInfo_TracksPerCylinder", "Tracks Per Cylinder");
    public static string DriveInfo_SectorsPerTrack = IniFile.IniReadValue("DriveInfo", "DriveInfo_SectorsPerTrack", "Sectors Per Track");
    public static string DriveInfo_DeviceState = IniFile.IniReadValue("DriveInfo", "DriveInfo_DeviceState", "Device State");
    public static string DriveInfo_clmName = IniFile.IniReadValue("DriveInfo", "DriveInfo_clmName", "Name");
    /// <summary>
    /// This is the value column caption. It is paired with DriveInfo_clmName just above.
    /// </summary>
    public static string DriveInfo_clmValue = IniFile.IniReadValue("DriveInfo", "DriveInfo_clmValue", "Value");

    // Splash
    public static string Splash_Copyright = IniFile.IniReadValue("Splash", "Splash_Copyright", "Copyright © 1996-{0} BraviRex. All rights reserved.");
    public static string Splash_Part = IniFile.IniReadValue("Splash", "Splash_Part", "This program is part of BraviRex software");
    public static string Splash_Loading = IniFile.IniReadValue("Splash", "Splash_Loading", "Loading...");

    // Welcome Page
    public static string w1198 = IniFile.IniReadValue("stepWelcome", "w1198", "This wizard will help you to recover your lost document files and data from all types of media.");
    /// <summary>
    /// These welcome paragraphs are read from the "stepWelcome" section under short w-and-number
    /// keys. Each one is a single paragraph with no placeholders.
    /// </summary>
    public static string w1199 = IniFile.IniReadValue("stepWelcome", "w1199", "This software is designed for file recovery after an accidental deletion, power spike, virus attack, hardware malfunction, as well as from formatted or corrupted media.");
    public static string w1200 = IniFile.IniReadValue("stepWelcome", "w1200", "The program will scan every sector of your data storage device (Hard Drive, USB Disk or Flash Memory) in order to find deleted and otherwise lost files.");
    public static string w1201 = IniFile.IniReadValue("stepWelcome", "w1201", "The program 'knows' the internal file structure so it can automatically recognize a file by looking at the seemingly random data on the drive.");
    public static string w1202 = IniFile.IniReadValue("stepWelcome", "w1202", "After a recognized data sequence is located, you can initiate the RECOVERY process and the program will copy the file sector by sector to another disk with maximum integrity.");
    /// <summary>
    /// w1207 and w1208 are labels ending in a colon, like About_Support and About_Home, but under
    /// separate keys.
    /// </summary>
    public static string w1207 = IniFile.IniReadValue("stepWelcome", "w1207", "Support:");
    public static string w1208 = IniFile.IniReadValue("stepWelcome", "w1208", "Homepage:");
    /// <summary>
    /// {0}, {1} and {2} use the "d" specifier, which for integers prints decimal digits. {3} uses
    /// "s", which for a DateTime gives the sortable date-time pattern. For a string argument the
    /// specifier is ignored.
    /// </summary>
    public static string w1209 = IniFile.IniReadValue("stepWelcome", "w1209", "Version: {0:d}.{1:d} (Build {2:d}), released on {3:s}");

    // Recover Folder
    public static string f1301 = IniFile.IniReadValue("stepFolder", "f1301", "Auto pilot:");
    /// <summary>
    /// This is the auto-pilot explanation that goes with the f1301 label. It is read from
    /// "stepFolder" like the rest of this group.
    /// </summary>
    public static string f1185 = IniFile.IniReadValue("stepFolder", "f1185", "The program will automatically recover every file it finds to the specified target location. You do not have to sit in front of the computer and wait while the entire drive is scanned. Use carefully - you must have enough free space on the target drive!");

    /// <summary>
    /// This is the browse button caption with an ampersand access-key marker. It matches
    /// Recovery_btnBrowse but has its own key.
    /// </summary>
    public static string f1034 = IniFile.IniReadValue("stepFolder", "f1034", "&Browse...");

    public static string f1113 = IniFile.IniReadValue("stepFolder", "f1113", "Keep the folder structure");

    public static string f1215 = IniFile.IniReadValue("stepFolder", "f1215", "The target folder where the recovered files will be saved:");
    /// <summary>
    /// This warning is a plain sentence, without placeholder or caption. The same-drive
    /// confirmation below has its own caption key.
    /// </summary>
    public static string f1184 = IniFile.IniReadValue("stepFolder", "f1184", "Never save recovered files to the same logical disk where they are recovered from as this may cause unpredictable results and loss of data!");

    /// <summary>
    /// This note in parentheses is a standalone text to be shown next to an option.
    /// </summary>
    public static string f1186 = IniFile.IniReadValue("stepFolder", "f1186", "(available only in the registered version)");

    /// <summary>
    /// f11801 is the question and f11802 its caption. They form one confirmation.
    /// </summary>
    public static string f11801 = IniFile.IniReadValue("stepFolder", "f11801", "You are trying to recover files onto the same drive where these files are located. This can lead to overwriting of data and inability to restore files. Are you sure?");
    public static string f11802 = IniFile.IniReadValue("stepFolder", "f11802", "Warning");

    /// <summary>
    /// {0} receives the folder path. The error caption is f11804 just below.
    /// </summary>
    public static string f11803 = IniFile.IniReadValue("stepFolder", "f11803", "Cannot create folder {0}!");
    public static string f11804 = IniFile.IniReadValue("stepFolder", "f11804", "Error");

    // Utils
    public static string Utils_E1 = IniFile.IniReadValue("Utils", "Utils_E1", "The file '");
    /// <summary>
    /// Utils_E1 and Utils_E2 are the two halves around a file name. Concatenating Utils_E1, "a.txt"
    /// and Utils_E2 gives "The file 'a.txt' does not exist.". A translation must keep the opening
    /// and closing quote in the matching halves.
    /// </summary>
    public static string Utils_E2 = IniFile.IniReadValue("Utils", "Utils_E2", "' does not exist.");
    public static string Utils_E3 = IniFile.IniReadValue("Utils", "Utils_E3", "Parameters are incorrect.");
    /// <summary>
    /// This ends in a colon and a space, so exception text appended after it reads as one line.
    /// </summary>
    public static string Utils_E4 = IniFile.IniReadValue("Utils", "Utils_E4", "Win 32 Exception: ");
    /// <summary>
    /// Utils_V1 uses the same specifiers as w1209 but without the "Version:" prefix. Utils_V2 drops
    /// the build part and moves the release value to {2}.
    /// </summary>
    public static string Utils_V1 = IniFile.IniReadValue("Utils", "Utils_V1", "{0:d}.{1:d} (Build {2:d}), released on {3:s}");
    public static string Utils_V2 = IniFile.IniReadValue("Utils", "Utils_V2", "{0:d}.{1:d}, released on {2:s}");
    /// <summary>
    /// The four size templates each take one value, such as "{0} GB" with 1.5 giving "1.5 GB". Unit
    /// choice and number formatting happen in the caller.
    /// </summary>
    public static string Utils_GB = IniFile.IniReadValue("Utils", "Utils_GB", "{0} GB");
    public static string Utils_MB = IniFile.IniReadValue("Utils", "Utils_MB", "{0} MB");
    public static string Utils_KB = IniFile.IniReadValue("Utils", "Utils_KB", "{0} KB");
    public static string Utils_Byte = IniFile.IniReadValue("Utils", "Utils_Byte", "{0} Bytes");


    // Recover
    public static string Recovery_ErrorRecovery = IniFile.IniReadValue("Recovery", "Recovery_ErrorRecovery", "File recovery error: files count {0}");

    /// <summary>
    /// {0} is the file count and {1} the folder count, in that order. For example, 5 and 2 give
    /// "Recover: 5 Files, 2 Folders". Recovery_Title2 takes a single value instead.
    /// </summary>
    public static string Recovery_Title = IniFile.IniReadValue("Recovery", "Recovery_Title", "Recover: {0} Files, {1} Folders");
    public static string Recovery_Title2 = IniFile.IniReadValue("Recovery", "Recovery_Title2", "Recover: {0}");
    /// <summary>
    /// {0} is the number placed after "more than". This is a question whose caption is
    /// Recovery_TrialMsgTitle.
    /// </summary>
    public static string Recovery_TrialMsg = IniFile.IniReadValue("Recovery", "Recovery_TrialMsg", "Cannot restore more than {0} files in demo version, order a full version and remove all restrictions?");
    public static string Recovery_TrialMsgTitle = IniFile.IniReadValue("Recovery", "Recovery_TrialMsgTitle", "Demo");
    /// <summary>
    /// Recovery_TrialW1, Recovery_TrialW2 and Recovery_TrialW3 split the same-drive warning into
    /// three sentences, like Main_TryOpenW1 through Main_TryOpenW3. Recovery_TrialWTitle is their
    /// caption.
    /// </summary>
    public static string Recovery_TrialW1 = IniFile.IniReadValue("Recovery", "Recovery_TrialW1", "You are trying to recover files onto the same drive where these files are located.");
    public static string Recovery_TrialW2 = IniFile.IniReadValue("Recovery", "Recovery_TrialW2", "This can lead to overwriting of data and inability to restore files.");
    public static string Recovery_TrialW3 = IniFile.IniReadValue("Recovery", "Recovery_TrialW3", "We recommend you to choose another Drive. Proceed?");
    public static string Recovery_TrialWTitle = IniFile.IniReadValue("Recovery", "Recovery_TrialWTitle", "Caution");
    public static string Recovery_InvalidPath = IniFile.IniReadValue("Recovery", "Recovery_InvalidPath", "Invalid destination path.");
    /// <summary>
    /// The existing path goes inside square brackets through {0}.
    /// </summary>
    public static string Recovery_FileExists = IniFile.IniReadValue("Recovery", "Recovery_FileExists", "File Exists [{0}]");
    public static string Recovery_Recovered = IniFile.IniReadValue("Recovery", "Recovery_Recovered", "{0}  Recovered");
    public static string Recovery_File = IniFile.IniReadValue("Recovery", "Recovery_File", "File: {0}");
    /// <summary>
    /// This is an error message and its caption. Both are read from "Recovery" under adjacent keys.
    /// </summary>
    public static string Recovery_EmptyNameFile = IniFile.IniReadValue("Recovery", "Recovery_EmptyNameFile", "File name cannot be empty.");
    public static string Recovery_EmptyNameFileTitle = IniFile.IniReadValue("Recovery", "Recovery_EmptyNameFileTitle", "Error");

    public static string Recovery_btnBrowse = IniFile.IniReadValue("Recovery", "Recovery_btnBrowse", "&Browse...");

    /// <summary>
    /// This is the heading for the recovery options that follow, from the folder-structure switch
    /// to the handling of existing files.
    /// </summary>
    public static string Recovery_lblRecoverySet = IniFile.IniReadValue("Recovery", "Recovery_lblRecoverySet", "Recovery Settings");
    public static string Recovery_lblRestore = IniFile.IniReadValue("Recovery", "Recovery_lblRestore", "Restore folder structure.");

    /// <summary>
    /// The heading Recovery_lblFileExists introduces the four choices: Prompt, auto-rename,
    /// overwrite all and skip all.
    /// </summary>
    public static string Recovery_lblFileExists = IniFile.IniReadValue("Recovery", "Recovery_lblFileExists", "File already exists");
    public static string Recovery_lblPromt = IniFile.IniReadValue("Recovery", "Recovery_lblPromt", "Prompt");
    /// <summary>
    /// Here "Name_[#].ext" is literal text shown to the user. The brackets and hash are not format
    /// placeholders, so string.Format leaves them as they are.
    /// </summary>
    public static string Recovery_lblAutoRename = IniFile.IniReadValue("Recovery", "Recovery_lblAutoRename", "Auto-rename to Name_[#].ext");
    public static string Recovery_lblOverwrite = IniFile.IniReadValue("Recovery", "Recovery_lblOverwrite", "Overwrite All");
    public static string Recovery_lblSkip = IniFile.IniReadValue("Recovery", "Recovery_lblSkip", "Skip All");

    /// <summary>
    /// The recovery and cancel buttons both use the ampersand marker on their first letter.
    /// </summary>
    public static string Recovery_btnRecovery = IniFile.IniReadValue("Recovery", "Recovery_btnRecovery", "&Recover");
    public static string Recovery_btnCancel = IniFile.IniReadValue("Recovery", "Recovery_btnCancel", "&Cancel");


    // Recover Dialog
    public static string Recovery_TitleRec = IniFile.IniReadValue("Recovery", "Recovery_TitleRec", "Recovering...");
    /// <summary>
    /// This is the initial file line of the progress dialog. It holds an ellipsis, whereas
    /// Recovery_File takes the name through {0}.
    /// </summary>
    public static string Recovery_lblFile = IniFile.IniReadValue("Recovery", "Recovery_lblFile", "File:...");

    // Recover Error Window
    public static string Recovery_TitleFE = IniFile.IniReadValue("Recovery", "Recovery_TitleFE", "File Exists");
    /// <summary>
    /// This prompt is followed by seven action buttons. Each single action is paired with its "All"
    /// variant, apart from Rename.
    /// </summary>
    public static string Recovery_FileWithThisNameExists = IniFile.IniReadValue("Recovery", "Recovery_FileWithThisNameExists", "This file name is already exists. Select an action to continue:");
    public static string Recovery_btnRename = IniFile.IniReadValue("Recovery", "Recovery_btnRename", "&Rename");
    public static string Recovery_btnAutorename = IniFile.IniReadValue("Recovery", "Recovery_btnAutorename", "A&uto-Rename");
    public static string Recovery_btnAutoRenameAll = IniFile.IniReadValue("Recovery", "Recovery_btnAutoRenameAll", "Au&to-Rename All");
    public static string Recovery_btnSkip = IniFile.IniReadValue("Recovery", "Recovery_btnSkip", "&Skip");
    public static string Recovery_btnSkipAll = IniFile.IniReadValue("Recovery", "Recovery_btnSkipAll", "S&kip All");
    public static string Recovery_btnOverwrite = IniFile.IniReadValue("Recovery", "Recovery_btnOverwrite", "Over&write");
    public static string Recovery_btnOverwriteAll = IniFile.IniReadValue("Recovery", "Recovery_btnOverwriteAll", "Overwri&te All");

    // Set New Size
    public static string SetNewSize_NullSize = IniFile.IniReadValue("SetNewSize", "SetNewSize_NullSize", "File '{0}' that you are trying to recover has a 0 size. Specify file size in bytes:");
    /// <summary>
    /// The zero-size prompt and this general prompt both take the file name in {0}. Only the
    /// wording about the zero size differs.
    /// </summary>
    public static string SetNewSize_NewSize = IniFile.IniReadValue("SetNewSize", "SetNewSize_NewSize", "Specify file size '{0}' in bytes:");

    /// <summary>
    /// These are the OK and Cancel captions of the size dialog, under the "SetNewSize" section.
    /// </summary>
    public static string SetNewSize_btnOK = IniFile.IniReadValue("SetNewSize", "SetNewSize_btnOK", "&OK");
    public static string SetNewSize_btnCancel = IniFile.IniReadValue("SetNewSize", "SetNewSize_btnCancel", "&Cancel");

    //stepPreset
    public static string stepPreset_ShowEmpty = IniFile.IniReadValue("stepPreset", "stepPreset_ShowEmpty", "Don't show empty folders");
    /// <summary>
    /// These are two list filter options for the preset step. Both are phrased as "Don't show".
    /// </summary>
    public static string stepPreset_ShowExists = IniFile.IniReadValue("stepPreset", "stepPreset_ShowExists", "Don't show not deleted (existing) files");
    public static string stepPreset_lbl1 = IniFile.IniReadValue("stepPreset", "stepPreset_lbl1", "File list settings");
    public static string stepPreset_lbl2 = IniFile.IniReadValue("stepPreset", "stepPreset_lbl2", "Temporary folder");
    public static string stepPreset_lbl3 = IniFile.IniReadValue("stepPreset", "stepPreset_lbl3", "Automation");
    public static string stepPreset_btnSettings = IniFile.IniReadValue("stepPreset", "stepPreset_btnSettings", "&Settings...");
    public static string stepPreset_chkDeleted = IniFile.IniReadValue("stepPreset", "stepPreset_chkDeleted", "Auto-select deleted");
    /// <summary>
    /// This field lacks the stepPreset_ prefix but is read from the "stepPreset" section, so a
    /// translation belongs there.
    /// </summary>
    public static string tabRecovery = IniFile.IniReadValue("stepPreset", "tabRecovery", "Recovery");

    // Full Scan
    public static string FullScan_BlockInformation = IniFile.IniReadValue("FullScan", "FullScan_BlockInformation", "Block {0} Information");
    /// <summary>
    /// This uses three placeholders: start sector, end sector and count. For example, 0, 99 and 100
    /// give "Block Sectors: From 0 to 99. Total 100".
    /// </summary>
    public static string FullScan_BlockSector = IniFile.IniReadValue("FullScan", "FullScan_BlockSector", "Block Sectors: From {0} to {1}. Total {2}");
    public static string FullScan_Files = IniFile.IniReadValue("FullScan", "FullScan_Files", "Files {0}");
    public static string FullScan_Free = IniFile.IniReadValue("FullScan", "FullScan_Free", "Free");
    public static string FullScan_PartitionTable = IniFile.IniReadValue("FullScan", "FullScan_PartitionTable", "Partition Table");
    /// <summary>
    /// This text is a fixed "0%" start form with only the drive in {0}. FullScan_Progress adds {1}
    /// for the running percentage.
    /// </summary>
    public static string FullScan_FullAnalyzeProgress = IniFile.IniReadValue("FullScan", "FullScan_FullAnalyzeProgress", "Full Analyze [{0}] progress 0%");
    public static string FullScan_ScanStarted = IniFile.IniReadValue("FullScan", "FullScan_ScanStarted", "Full Drive Scan Started");
    /// <summary>
    /// This is the interrupt question and its caption. The caption has the same English as w157 but
    /// its own key.
    /// </summary>
    public static string FullScan_ScanInterrupt = IniFile.IniReadValue("FullScan", "FullScan_ScanInterrupt", "Are you sure you want to interrupt the full analysis process?");
    public static string FullScan_ScanInterruptCaption = IniFile.IniReadValue("FullScan", "FullScan_ScanInterruptCaption", "Confirmation");
    /// <summary>
    /// This uses four placeholders: block number, block total, sector position and sector total.
    /// For example, 3, 10, 500 and 2000 give "Block 3 of 10 (500 of 2000 Sector)".
    /// </summary>
    public static string FullScan_ScanProgress = IniFile.IniReadValue("FullScan", "FullScan_ScanProgress", "Block {0} of {1} ({2} of {3} Sector)");
    /// <summary>
    /// FullScan_KnownTypes and FullScan_BadSectors end in " |". This lets them sit side by side as
    /// a separator-delimited status line.
    /// </summary>
    public static string FullScan_KnownTypes = IniFile.IniReadValue("FullScan", "FullScan_KnownTypes", "Files of Known Types {0} |");
    public static string FullScan_BadSectors = IniFile.IniReadValue("FullScan", "FullScan_BadSectors", "Bad Sectors {0} |");
    /// <summary>
    /// This is the percentage template. Its starting form is FullScan_lblScanProgress with a
    /// literal 0.
    /// </summary>
    public static string FullScan_ScanPercet = IniFile.IniReadValue("FullScan", "FullScan_ScanPercet", "Scan progress {0}%");
    public static string FullScan_Progress = IniFile.IniReadValue("FullScan", "FullScan_Progress", "Full Analyze [{0}] progress {1}%");
    public static string FullScan_ScanCompleted = IniFile.IniReadValue("FullScan", "FullScan_ScanCompleted", "Scan Completed.");
    /// <summary>
    /// This is the tab caption with the drive in brackets. It matches the prefix of
    /// FullScan_Progress without the percentage.
    /// </summary>
    public static string FullScan_TabText = IniFile.IniReadValue("FullScan", "FullScan_TabText", "Full Analyze [{0}]");
    public static string FullScan_FolderForFullScanFiles = IniFile.IniReadValue("FullScan", "FullScan_FolderForFullScanFiles", "FullScan");
    /// <summary>
    /// This is one value followed by the word "Sector", such as 512 giving "512 Sector".
    /// </summary>
    public static string FullScan_Sector = IniFile.IniReadValue("FullScan", "FullScan_Sector", "{0} Sector");
    public static string FullScan_Interrupt = IniFile.IniReadValue("FullScan", "FullScan_Interrupt", "Interrupt the full analysis process.");
    /// <summary>
    /// These are three variants for the block under the mouse: free, partition table, or files.
    /// Only the last takes a second value, the file count in {1}.
    /// </summary>
    public static string FullScan_MouseSelectedBlock = IniFile.IniReadValue("FullScan", "FullScan_MouseSelectedBlock", "Selected Block: {0}, Free");
    public static string FullScan_MouseSelectedBlockFat = IniFile.IniReadValue("FullScan", "FullScan_MouseSelectedBlockFat", "Selected Block: {0}, Partition Table");
    public static string FullScan_MouseSelectedBlockNotFree = IniFile.IniReadValue("FullScan", "FullScan_MouseSelectedBlockNotFree", "Selected Block: {0}, Files: {1}");
    public static string FullScan_lblSectors = IniFile.IniReadValue("FullScan", "FullScan_lblSectors", "Sectors");
    /// <summary>
    /// These labels hold the starting texts before any scan data exist. Each one mirrors a template
    /// above with 0 filled in by hand.
    /// </summary>
    public static string FullScan_lblFiles = IniFile.IniReadValue("FullScan", "FullScan_lblFiles", "Files: 0");
    public static string FullScan_btnClose = IniFile.IniReadValue("FullScan", "FullScan_btnClose", "&Close");
    public static string FullScan_clmFile = IniFile.IniReadValue("FullScan", "FullScan_clmFile", "File");
    public static string FullScan_clmSectot = IniFile.IniReadValue("FullScan", "FullScan_clmSectot", "Sector");
    public static string FullScan_lblScanProgress = IniFile.IniReadValue("FullScan", "FullScan_lblScanProgress", "Scan progress 0%");
    /// <summary>
    /// This is FullScan_ScanProgress with zeros written in. It has only one zero inside the
    /// parentheses, so it does not keep the four-part form.
    /// </summary>
    public static string FullScan_lblBlockSize = IniFile.IniReadValue("FullScan", "FullScan_lblBlockSize", "Block 0 of 0 (0 Sector)");
    /// <summary>
    /// This copies the value FullScan_MouseSelectedBlockNotFree holds at this moment, so it has no
    /// key of its own. It depends on textual order. Placed above that field's initializer, it would
    /// read null. A later assignment to either field does not change the other.
    /// </summary>
    public static string FullScan_lblSelectedBlock = FullScan_MouseSelectedBlockNotFree;
    /// <summary>
    /// FullScan_lblKnownTypes and FullScan_lblBadSectors are the zero forms of FullScan_KnownTypes
    /// and FullScan_BadSectors. They keep the trailing " |".
    /// </summary>
    public static string FullScan_lblKnownTypes = IniFile.IniReadValue("FullScan", "FullScan_lblKnownTypes", "Files of Known Types 0 |");
    public static string FullScan_lblBadSectors = IniFile.IniReadValue("FullScan", "FullScan_lblBadSectors", "Bad Sectors  0 |");
    public static string FullScan_lblPartitionTable = IniFile.IniReadValue("FullScan", "FullScan_lblPartitionTable", "Partition Table");
    /// <summary>
    /// The start and stop buttons use different access-key letters, S and t.
    /// </summary>
    public static string FullScan_btnStart = IniFile.IniReadValue("FullScan", "FullScan_btnStart", "&Start");
    public static string FullScan_btnStop = IniFile.IniReadValue("FullScan", "FullScan_btnStop", "S&top");

    //Lite Scan
    public static string LiteScan_Elements = IniFile.IniReadValue("LiteScan", "LiteScan_Elements", "Found {0} Elements");
    /// <summary>
    /// These two labels belong to the quick scan view. LiteScan_Elements above takes the count in
    /// {0}.
    /// </summary>
    public static string LiteScan_lblProgress = IniFile.IniReadValue("LiteScan", "LiteScan_lblProgress", "Progress:");
    public static string LiteScan_lblSelVov = IniFile.IniReadValue("LiteScan", "LiteScan_lblSelVov", "Selected Volume:");

    // Finished
    public static string FinishedF = IniFile.IniReadValue("StepFinished", "FinishedF", "Files found");
    /// <summary>
    /// These are the captions for the found and recovered counts in the final step.
    /// </summary>
    public static string FinishedR = IniFile.IniReadValue("StepFinished", "FinishedR", "Files recovered");

    /// <summary>
    /// Each numbered title, such as Finished1, has a description under a key with the digit
    /// repeated after an underscore, such as Finished1_1.
    /// </summary>
    public static string Finished1 = IniFile.IniReadValue("StepFinished", "Finished1", "Explore recovered files");
    public static string Finished1_1 = IniFile.IniReadValue("StepFinished", "Finished1_1", "Open Windows Explorer to see the recovered files.");
    public static string Finished2 = IniFile.IniReadValue("StepFinished", "Finished2", "Process another drive");
    public static string Finished2_2 = IniFile.IniReadValue("StepFinished", "Finished2_2", "If you have not found file you were looking for, try searching another drive.");
    public static string Finished3 = IniFile.IniReadValue("StepFinished", "Finished3", "Send your feedback to us!");
    public static string Finished3_3 = IniFile.IniReadValue("StepFinished", "Finished3_3", "We put great effort in our work and we would really like to know you impressions and advice. Please feel free to leave your comment!");

    // Property
    public static string Property_Title = IniFile.IniReadValue("Property", "Property_Title", "Properties: {0}");
    /// <summary>
    /// This is the same shape as DriveInfo_SizeBytes but with the bytes in parentheses. For
    /// example, "2 KB" and "2048" give "2 KB (2048 Bytes)".
    /// </summary>
    public static string Property_Size = IniFile.IniReadValue("Property", "Property_Size", "{0} ({1} Bytes)");
    /// <summary>
    /// This is the file-type fallback for the property sheet, separate from the Preview and
    /// Settings "unknown" texts.
    /// </summary>
    public static string Property_FileType = IniFile.IniReadValue("Property", "Property_FileType", "Unknown");
    public static string Property_Folder = IniFile.IniReadValue("Property", "Property_Folder", "Folder");
    public static string Property_tbMain = IniFile.IniReadValue("Property", "Property_tbMain", "General");
    /// <summary>
    /// These property labels each end in a colon. The dates are labelled Created, Opened and
    /// Modified.
    /// </summary>
    public static string Property_lblType = IniFile.IniReadValue("Property", "Property_lblType", "File Type:");
    public static string Property_lblPath = IniFile.IniReadValue("Property", "Property_lblPath", "Location:");
    public static string Property_lblSize = IniFile.IniReadValue("Property", "Property_lblSize", "Size:");
    public static string Property_lblCreated = IniFile.IniReadValue("Property", "Property_lblCreated", "Created:");
    public static string Property_lblOpened = IniFile.IniReadValue("Property", "Property_lblOpened", "Opened:");
    public static string Property_lblModified = IniFile.IniReadValue("Property", "Property_lblModified", "Modified:");
    public static string Property_btnOK = IniFile.IniReadValue("Property", "Property_btnOK", "&OK");
    public static string Property_btnCancel = IniFile.IniReadValue("Property", "Property_btnCancel", "&Cancel");

    // Try Open
    public static string TryOpen_Title = IniFile.IniReadValue("TryOpen", "TryOpen_Title", "Please Wait");
    /// <summary>
    /// The TryOpen section holds the wait-dialog texts and the warning shown before opening a
    /// recovered file.
    /// </summary>
    public static string TryOpen_btnCancel = IniFile.IniReadValue("TryOpen", "TryOpen_btnCancel", "&Cancel");
    public static string TryOpen_btnOk = IniFile.IniReadValue("TryOpen", "TryOpen_btnOk", "&OK");

    public static string TryOpen_WarningTitle = IniFile.IniReadValue("TryOpen", "TryOpen_WarningTitle", "Warning!");
    /// <summary>
    /// These keys use numbers after the prefix and are kept exactly as written. Changing them stops
    /// existing ini entries from matching.
    /// </summary>
    public static string TryOpen_1126 = IniFile.IniReadValue("TryOpen", "TryOpen_1126", "Don't show this warning again.");
    /// <summary>
    /// TryOpen_61414, TryOpen_61415 and TryOpen_61416 are three paragraphs of one warning, under
    /// the caption TryOpen_WarningTitle.
    /// </summary>
    public static string TryOpen_61414 = IniFile.IniReadValue("TryOpen", "TryOpen_61414", "You are trying to open a file in a program associated with the file type. If the file is not damaged or partly overwritten, it will be opened and displayed as expected.");
    public static string TryOpen_61415 = IniFile.IniReadValue("TryOpen", "TryOpen_61415", "If, however, the file is damaged in some way, certain problems may arise, e.g. the file will open but only \"garbage\" will be displayed, or the file will fail to open and the associated program will hang.");
    /// <summary>
    /// The escaped quotes put plain double quotes around "End Process". The key combination in
    /// parentheses is literal text.
    /// </summary>
    public static string TryOpen_61416 = IniFile.IniReadValue("TryOpen", "TryOpen_61416", "If the program hangs, start Windows Task Manager (Ctrl+Shift+Esc), find and select the program's executable in the list of processes and press \"End Process\".");

    // Find Result
    public static string FindResult_TabName = IniFile.IniReadValue("FindResult", "FindResult_TabName", "Search Results [{0}]");
    /// <summary>
    /// This is the path column caption for the search result list. Its tab title,
    /// FindResult_TabName, takes a value in brackets.
    /// </summary>
    public static string FindResult_ColumnNamePath = IniFile.IniReadValue("FindResult", "FindResult_ColumnNamePath", "Path");
    public static string FindResult_FindingComplete = IniFile.IniReadValue("FindResult", "FindResult_FindingComplete", "Search Completed.");
    /// <summary>
    /// These are the two failure messages for locating a result, in the list and in Windows
    /// Explorer. Neither has a placeholder.
    /// </summary>
    public static string FindResult_FailedLocate = IniFile.IniReadValue("FindResult", "FindResult_FailedLocate", "Failed to locate file(s) in the list.");
    public static string FindResult_FailedPath = IniFile.IniReadValue("FindResult", "FindResult_FailedPath", "Failed to determine path of the file(s) in Windows Explorer.");

    // Find
    public static string Find_Canceled = IniFile.IniReadValue("Find", "Find_Canceled", "Search cancelled.");
    /// <summary>
    /// The cancel button caption here uses an ampersand, unlike Find_Canceled just above, which is
    /// a status message.
    /// </summary>
    public static string Find_btnCanceled = IniFile.IniReadValue("Find", "Find_btnCanceled", "&Cancel");
    public static string Find_Criteria = IniFile.IniReadValue("Find", "Find_Criteria", "There are no files matching specified criteria.");
    public static string Find_Warning = IniFile.IniReadValue("Find", "Find_Warning", "Warning");
    /// <summary>
    /// The regular-expression error and the mask error are separate messages. This matches the
    /// Find_chcRegEx option that switches between the two kinds of pattern.
    /// </summary>
    public static string Find_RegexError = IniFile.IniReadValue("Find", "Find_RegexError", "Error in regular expression.");
    public static string Find_MaskError = IniFile.IniReadValue("Find", "Find_MaskError", "Error in the search mask.");

    // FileFind
    public static string Find_Title = IniFile.IniReadValue("Find", "Find_Title", "Find and Select");
    /// <summary>
    /// Find_Title and Find_tbCheck share the English "Find and Select" under separate keys. The tab
    /// captions are Find, Find and Select, and Find and Deselect.
    /// </summary>
    public static string Find_tbFind = IniFile.IniReadValue("Find", "Find_tbFind", "Find");
    public static string Find_tbCheck = IniFile.IniReadValue("Find", "Find_tbCheck", "Find and Select");
    public static string Find_tbUncheck = IniFile.IniReadValue("Find", "Find_tbUncheck", "Find and Deselect");

    /// <summary>
    /// These are the find and cancel buttons. Find_btnCancel has the same English as
    /// Find_btnCanceled but its own key.
    /// </summary>
    public static string Find_btnFind = IniFile.IniReadValue("Find", "Find_btnFind", "&Find");
    public static string Find_btnCancel = IniFile.IniReadValue("Find", "Find_btnCancel", "&Cancel");

    public static string Find_lblName = IniFile.IniReadValue("Find", "Find_lblName", "File name");
    public static string Find_chcRegEx = IniFile.IniReadValue("Find", "Find_chcRegEx", "Regular Expressions");
    public static string Find_lblSize = IniFile.IniReadValue("Find", "Find_lblSize", "File size");
    /// <summary>
    /// These are the size unit entries for a dropdown, from Bytes to GB. They are plain unit words
    /// with no placeholders.
    /// </summary>
    public static string Find_ddBytes = IniFile.IniReadValue("Find", "Find_ddBytes", "Bytes");
    public static string Find_ddKb = IniFile.IniReadValue("Find", "Find_ddKb", "KB");
    public static string Find_ddMb = IniFile.IniReadValue("Find", "Find_ddMb", "MB");
    public static string Find_ddGb = IniFile.IniReadValue("Find", "Find_ddGb", "GB");

    public static string Find_lblDate = IniFile.IniReadValue("Find", "Find_lblDate", "Date");
    /// <summary>
    /// These are the date-kind entries, matching the three date columns of the explorer list.
    /// </summary>
    public static string Find_ddCreated = IniFile.IniReadValue("Find", "Find_ddCreated", "Created");
    public static string Find_ddAccessed = IniFile.IniReadValue("Find", "Find_ddAccessed", "Accessed");
    public static string Find_ddModified = IniFile.IniReadValue("Find", "Find_ddModified", "Modified");
    public static string Find_lblOver = IniFile.IniReadValue("Find", "Find_lblOver", "Over the past");
    /// <summary>
    /// These are the entries for the "Over the past" period list. Each one is display text only,
    /// with no numbers read from it in this class.
    /// </summary>
    public static string Find_dd1h = IniFile.IniReadValue("Find", "Find_dd1h", "1 hour");
    public static string Find_dd5h = IniFile.IniReadValue("Find", "Find_dd5h", "5 hours");
    public static string Find_dd10h = IniFile.IniReadValue("Find", "Find_dd10h", "10 hours");
    public static string Find_dd24h = IniFile.IniReadValue("Find", "Find_dd24h", "24 hours");
    public static string Find_dd3d = IniFile.IniReadValue("Find", "Find_dd3d", "3 days");
    public static string Find_dd1w = IniFile.IniReadValue("Find", "Find_dd1w", "1 week");
    public static string Find_dd2w = IniFile.IniReadValue("Find", "Find_dd2w", "2 weeks");
    public static string Find_dd1m = IniFile.IniReadValue("Find", "Find_dd1m", "1 month");
    public static string Find_dd3m = IniFile.IniReadValue("Find", "Find_dd3m", "3 months");
    public static string Find_dd6m = IniFile.IniReadValue("Find", "Find_dd6m", "6 months");

    /// <summary>
    /// Find_lblPeriod, Find_lblFrom and Find_lblTo label a from-to date range as an alternative to
    /// the fixed periods.
    /// </summary>
    public static string Find_lblPeriod = IniFile.IniReadValue("Find", "Find_lblPeriod", "For the period");
    public static string Find_lblFrom = IniFile.IniReadValue("Find", "Find_lblFrom", "From");
    public static string Find_lblTo = IniFile.IniReadValue("Find", "Find_lblTo", "to");

    public static string Find_lblAttributes = IniFile.IniReadValue("Find", "Find_lblAttributes", "Attributes");
    /// <summary>
    /// These are the attribute option labels. The first key spells its prefix "lvl", and that
    /// spelling is what the ini must contain.
    /// </summary>
    public static string Find_lvlHidden = IniFile.IniReadValue("Find", "Find_lvlHidden", "Hidden");
    public static string Find_lblSystem = IniFile.IniReadValue("Find", "Find_lblSystem", "System");
    public static string Find_lblArchive = IniFile.IniReadValue("Find", "Find_lblArchive", "Archive");
    public static string Find_lblReadOnly = IniFile.IniReadValue("Find", "Find_lblReadOnly", "Read only");

    /// <summary>
    /// This is a single option label that restricts the search to deleted entries.
    /// </summary>
    public static string Find_lblOnlyDeleted = IniFile.IniReadValue("Find", "Find_lblOnlyDeleted", "Only deleted files");

    /// <summary>
    /// These two FindResult_ fields are read from the "Find" section, not "FindResult". A
    /// translation file must place them under "Find".
    /// </summary>
    public static string FindResult_Caption = IniFile.IniReadValue("Find", "FindResult_Caption", "Finding result");
    public static string FindResult_btnClose = IniFile.IniReadValue("Find", "FindResult_btnClose", "&Close");

    // Settings
    public static string Settings_Signatures = IniFile.IniReadValue("Settings", "Settings_Signatures", "Signatures in the database: {0}, last update {1}");
    /// <summary>
    /// {0} and {1} fill in the signature count and the last update. For example, 300 and "today"
    /// give "Signatures in the database: 300, last update today".
    /// </summary>
    public static string Settings_FileDescription = IniFile.IniReadValue("Settings", "Settings_FileDescription", "Unknown");
    /// <summary>
    /// This error has no placeholder, so no detail about the failure is included in the text.
    /// </summary>
    public static string Settings_SaveError = IniFile.IniReadValue("Settings", "Settings_SaveError", "Unable to save your 'known file' type preferences.");

    // Settings Dialog
    public static string Settings_Title = IniFile.IniReadValue("Settings", "Settings_Title", "Settings");
    /// <summary>
    /// These are the dialog buttons. The Settings_tb fields that follow number the tabs and their
    /// items: the tab caption comes first, then its items with an underscore and a digit.
    /// </summary>
    public static string Settings_btnOK = IniFile.IniReadValue("Settings", "Settings_btnOK", "&OK");
    public static string Settings_btnCancel = IniFile.IniReadValue("Settings", "Settings_btnCancel", "&Cancel");
    public static string Settings_btnHelp = IniFile.IniReadValue("Settings", "Settings_btnHelp", "&Help");
    public static string Settings_tb0 = IniFile.IniReadValue("Settings", "Settings_tb0", "Common Settings");
    public static string Settings_tb0_1 = IniFile.IniReadValue("Settings", "Settings_tb0_1", "Show splash screen at startup");
    /// <summary>
    /// Settings_tb0_2 introduces Settings_tb0_3 through Settings_tb0_5. Settings_tb0_6 introduces
    /// Settings_tb0_7 and Settings_tb0_8.
    /// </summary>
    public static string Settings_tb0_2 = IniFile.IniReadValue("Settings", "Settings_tb0_2", "By default display the following details for selected file or folder:");
    public static string Settings_tb0_3 = IniFile.IniReadValue("Settings", "Settings_tb0_3", "Preview");
    public static string Settings_tb0_4 = IniFile.IniReadValue("Settings", "Settings_tb0_4", "Metadata");
    public static string Settings_tb0_5 = IniFile.IniReadValue("Settings", "Settings_tb0_5", "HEX Viewer");
    public static string Settings_tb0_6 = IniFile.IniReadValue("Settings", "Settings_tb0_6", "By default display the following information after disk opening:");
    public static string Settings_tb0_7 = IniFile.IniReadValue("Settings", "Settings_tb0_7", "Drive Statistics (after fast scan)");
    public static string Settings_tb0_8 = IniFile.IniReadValue("Settings", "Settings_tb0_8", "HEX Viewer (after full scan)");
    public static string Settings_tb1 = IniFile.IniReadValue("Settings", "Settings_tb1", "Confirmations");
    public static string Settings_tb1_1 = IniFile.IniReadValue("Settings", "Settings_tb1_1", "Confirm application shutdown");
    public static string Settings_tb1_2 = IniFile.IniReadValue("Settings", "Settings_tb1_2", "Confirm scan abort");
    public static string Settings_tb1_3 = IniFile.IniReadValue("Settings", "Settings_tb1_3", "Confirm recovery abort");
    public static string Settings_tb1_4 = IniFile.IniReadValue("Settings", "Settings_tb1_4", "Do not offer a Full Scan");
    /// <summary>
    /// The escaped quotes give plain double quotes around "warning" and "Try to Open" in the stored
    /// text.
    /// </summary>
    public static string Settings_tb1_5 = IniFile.IniReadValue("Settings", "Settings_tb1_5", "Do not show \"warning\" message  in \"Try to Open\"");
    public static string Settings_tb2 = IniFile.IniReadValue("Settings", "Settings_tb2", "Drive Access");
    /// <summary>
    /// The retry count and the pause are two settings. Each has a label and a hint line, and the
    /// pause also has the unit suffix "ms.".
    /// </summary>
    public static string Settings_tb2_1 = IniFile.IniReadValue("Settings", "Settings_tb2_1", "Retry attempts:");
    public static string Settings_tb2_2 = IniFile.IniReadValue("Settings", "Settings_tb2_2", "Increase if your media is psychically damaged.");
    public static string Settings_tb2_3 = IniFile.IniReadValue("Settings", "Settings_tb2_3", "Pause between retry attempts:");
    /// <summary>
    /// This is a unit suffix placed after a number field, not a sentence.
    /// </summary>
    public static string Settings_tb2_4 = IniFile.IniReadValue("Settings", "Settings_tb2_4", "ms.");
    public static string Settings_tb2_5 = IniFile.IniReadValue("Settings", "Settings_tb2_5", "Use a pause between retries for old/unstable reading devices.");
    public static string Settings_tb3 = IniFile.IniReadValue("Settings", "Settings_tb3", "Temp Folder");
    public static string Settings_tb3_1 = IniFile.IniReadValue("Settings", "Settings_tb3_1", "Temporary folder");
    public static string Settings_tb3_2 = IniFile.IniReadValue("Settings", "Settings_tb3_2", "Use Windows Temporary folder");
    public static string Settings_tb4 = IniFile.IniReadValue("Settings", "Settings_tb4", "Logging");
    public static string Settings_tb4_1 = IniFile.IniReadValue("Settings", "Settings_tb4_1", "Save log in file");
    public static string Settings_tb4_2 = IniFile.IniReadValue("Settings", "Settings_tb4_2", "Log file name:");
    /// <summary>
    /// The maximum log size label is followed by the unit Settings_tb4_4. It matches the KB wording
    /// used in Find_ddKb.
    /// </summary>
    public static string Settings_tb4_3 = IniFile.IniReadValue("Settings", "Settings_tb4_3", "Maximum log file size:");
    public static string Settings_tb4_4 = IniFile.IniReadValue("Settings", "Settings_tb4_4", "KB");
    public static string Settings_tb4_5 = IniFile.IniReadValue("Settings", "Settings_tb4_5", "Clear log file at startup");
    public static string Settings_tb4_6 = IniFile.IniReadValue("Settings", "Settings_tb4_6", "Write log in system debug window");
    public static string Settings_tb5 = IniFile.IniReadValue("Settings", "Settings_tb5", "Interface Language");
    public static string Settings_tb5_1 = IniFile.IniReadValue("Settings", "Settings_tb5_1", "Language:");
    /// <summary>
    /// The note on restarting fits this class: the values are read only once, when the type
    /// initializes, and nothing here reloads them.
    /// </summary>
    public static string Settings_tb5_2 = IniFile.IniReadValue("Settings", "Settings_tb5_2", "NOTE: After you change the interface language, program must be restarted for the change to take effect.");
    public static string Settings_tb5_3 = IniFile.IniReadValue("Settings", "Settings_tb5_3", "Press F1 to get more information about localization of your software.");
    /// <summary>
    /// These three keys use bare numbers after "Settings_". They are the file-type tab caption and
    /// its two column headers.
    /// </summary>
    public static string Settings_210 = IniFile.IniReadValue("Settings", "Settings_210", "File Types");
    public static string Settings_211 = IniFile.IniReadValue("Settings", "Settings_211", "Extension");
    public static string Settings_212 = IniFile.IniReadValue("Settings", "Settings_212", "Description");

    // WelcomePage
    public static string WelcomePage1 = IniFile.IniReadValue("WelcomePage", "WelcomePage1", "Welcome to");
    /// <summary>
    /// This value contains HTML span elements with class names. A translation must keep the tags
    /// balanced so the surrounding markup stays valid.
    /// </summary>
    public static string WelcomePage2 = IniFile.IniReadValue("WelcomePage", "WelcomePage2", "<span class=\"highlight\"><span class=\"text_links_black\">To start working</span></span><span class=\"text_links_black\"> with the program, select the drive that you want to recover your files from in the tree on the left and press Next.</span>");
    public static string WelcomePage3 = IniFile.IniReadValue("WelcomePage", "WelcomePage3", "You should avoid recovering files to the same disk, because new files can be written over old ones, and you will be unable to recover them. This is especially important if you recover several large files.");
    /// <summary>
    /// The span marks the opening words, and the sentence ends without a link. The link text
    /// appears in other values.
    /// </summary>
    public static string WelcomePage4 = IniFile.IniReadValue("WelcomePage", "WelcomePage4", "<span class=\"highlight\">For new</span> program versions, news and announcements, please visit our website");
    /// <summary>
    /// The link target is a token enclosed in hash signs, not a {0} placeholder. string.Format does
    /// not touch it, because only braces are special to it.
    /// </summary>
    public static string WelcomePage5 = IniFile.IniReadValue("WelcomePage", "WelcomePage5", "If you are using a trial version of the program, there is an overall file size limit for open/recover operations. To remove all limitations, please purchase a license using <a href=\"#order_url#\" target=\"_blank\">this link</a>.");
    /// <summary>
    /// This has the same kind of hash-enclosed token in the link target, with its own name, inside
    /// an anchor that opens a new window.
    /// </summary>
    public static string WelcomePage6 = IniFile.IniReadValue("WelcomePage", "WelcomePage6", "Recoverable file formats: Click on <a href=\"#formats_url#\" target=\"_blank\">this link</a> to see the list of currently supported file formats.");
    public static string WelcomePage7 = IniFile.IniReadValue("WelcomePage", "WelcomePage7", "Copyright:");
    public static string WelcomePage8 = IniFile.IniReadValue("WelcomePage", "WelcomePage8", "All rights reserved.");

    // OnlineRegistrations
    public static string OnlineRegistrations_frm = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_frm", "Online Activation");
    /// <summary>
    /// These are the online activation form texts, read from the "OnlineRegistrations" section.
    /// </summary>
    public static string OnlineRegistrations_lblTitle = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblTitle", "Use this form to activate program via the Internet");
    public static string OnlineRegistrations_lblEmail = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblEmail", "Enter your email address, which you used when you order the program:");
    public static string OnlineRegistrations_lblPassword = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblPassword", "Enter the password from email with the subject BraviRex Account:");
    public static string OnlineRegistrations_btnActivate = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnActivate", "&Activate");
    /// <summary>
    /// The offline-activation button sits next to the activate and cancel buttons. Each has its own
    /// ampersand letter.
    /// </summary>
    public static string OnlineRegistrations_btnEnterKey = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnEnterKey", "&Offline Activation");
    public static string OnlineRegistrations_btnCancel = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnCancel", "&Cancel");
    public static string OnlineRegistrations_lblWait = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblWait", "Please wait...");

    /// <summary>
    /// The error keys repeat the condition names in upper case after the prefix. Each message
    /// starts with "ERROR:" and is one full sentence with no placeholder.
    /// </summary>
    public static string OnlineRegistrations_ERROR_EMAIL_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_EMAIL_UNSET", "ERROR: Email address not specified.");
    public static string OnlineRegistrations_ERROR_PASSWORD_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PASSWORD_UNSET", "ERROR: Password not specified.");
    public static string OnlineRegistrations_ERROR_PRODUCT_CODE_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PRODUCT_CODE_UNSET", "ERROR: Product code not specified.");
    /// <summary>
    /// This text and the password error that follows carry advice after the first sentence. The
    /// other errors state only the condition.
    /// </summary>
    public static string OnlineRegistrations_ERROR_EMAIL_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_EMAIL_NOT_FOUND", "ERROR: Email address not found. Please check your records and enter your email address to which activation code was sent.");
    public static string OnlineRegistrations_ERROR_PASSWORD_INCORRECT = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PASSWORD_INCORRECT", "ERROR: Incorrect password. If you forgot your password, please use password recovery form.");
    public static string OnlineRegistrations_ERROR_USER_IS_NOT_CUSTOMER = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_USER_IS_NOT_CUSTOMER", "ERROR: Your account type is not an customer account.");
    public static string OnlineRegistrations_ERROR_USER_NOT_ACTIVE = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_USER_NOT_ACTIVE", "ERROR: Inactive account.");
    public static string OnlineRegistrations_ERROR_PRODUCT_CODE_INCORRECT = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PRODUCT_CODE_INCORRECT", "ERROR: Incorrect product code.");
    public static string OnlineRegistrations_ERROR_ORDER_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ORDER_NOT_FOUND", "ERROR: Order not found. Make sure you buy this product.");
    public static string OnlineRegistrations_ERROR_ORDER_STATUS_INACTIVE = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ORDER_STATUS_INACTIVE", "ERROR: Your order is not active.");
    /// <summary>
    /// The activation-code errors for "not found" and "empty" both end with the same advice
    /// sentence but are separate keys.
    /// </summary>
    public static string OnlineRegistrations_ERROR_ACTIVATION_CODE_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ACTIVATION_CODE_NOT_FOUND", "ERROR: Activation code not found. Please contact BraviRex support.");
    public static string OnlineRegistrations_ERROR_ACTIVATION_CODE_EMPTY = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ACTIVATION_CODE_EMPTY", "ERROR: Activation code empty. Please contact BraviRex support.");

    /// <summary>
    /// This is the link caption for password recovery. It ends in an ellipsis like the
    /// dialog-opening menu entries.
    /// </summary>
    public static string OnlineRegistrations_lnkRepair = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lnkRepair", "Recover password...");

    // Reclama
    public static string Reklama_Title = IniFile.IniReadValue("Reklama", "Reklama_Title", "Learn more about FileRescue's big family!");

    // UPDATE
    public static string Update_Released = IniFile.IniReadValue("Update", "Update_Released", ", released on");
    /// <summary>
    /// This starts with a comma and a space and has no placeholder. It is meant to be appended
    /// after a version text, so the joined line reads naturally.
    /// </summary>
    public static string Update_Title = IniFile.IniReadValue("Update", "Update_Title", "BraviRex Update Available");
    public static string Update_UpdateAvailable = IniFile.IniReadValue("Update", "Update_UpdateAvailable", "Update available!");
    /// <summary>
    /// The current and new version labels end in a colon, with the version values placed after
    /// them.
    /// </summary>
    public static string Update_CurrentVersion = IniFile.IniReadValue("Update", "Update_CurrentVersion", "Current Version:");
    public static string Update_NewVersion = IniFile.IniReadValue("Update", "Update_NewVersion", "New Version:");
    public static string Update_Download = IniFile.IniReadValue("Update", "Update_Download", "&Download");
    /// <summary>
    /// The download and skip buttons use different access-key letters, D and S.
    /// </summary>
    public static string Update_Skip = IniFile.IniReadValue("Update", "Update_Skip", "&Skip This Update");
}
