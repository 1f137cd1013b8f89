namespace WellaVio.AppManager.Core.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localization_ja_JP {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="By Design")]
        internal Localization_ja_JP() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WellaVio.AppManager.Core.Resources.Localization_ja-JP", typeof(Localization_ja_JP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string STR_Colour_Black {
            get {
                return ResourceManager.GetString("STR_Colour_Black", resourceCulture);
            }
        }
        internal static string STR_Colour_Blue {
            get {
                return ResourceManager.GetString("STR_Colour_Blue", resourceCulture);
            }
        }
        internal static string STR_Colour_Brown {
            get {
                return ResourceManager.GetString("STR_Colour_Brown", resourceCulture);
            }
        }
        internal static string STR_Colour_Default {
            get {
                return ResourceManager.GetString("STR_Colour_Default", resourceCulture);
            }
        }
        internal static string STR_Colour_Green {
            get {
                return ResourceManager.GetString("STR_Colour_Green", resourceCulture);
            }
        }
        internal static string STR_Colour_Lime {
            get {
                return ResourceManager.GetString("STR_Colour_Lime", resourceCulture);
            }
        }
        internal static string STR_Colour_Magenta {
            get {
                return ResourceManager.GetString("STR_Colour_Magenta", resourceCulture);
            }
        }
        internal static string STR_Colour_Orange {
            get {
                return ResourceManager.GetString("STR_Colour_Orange", resourceCulture);
            }
        }
        internal static string STR_Colour_Pink {
            get {
                return ResourceManager.GetString("STR_Colour_Pink", resourceCulture);
            }
        }
        internal static string STR_Colour_Purple {
            get {
                return ResourceManager.GetString("STR_Colour_Purple", resourceCulture);
            }
        }
        internal static string STR_Colour_Red {
            get {
                return ResourceManager.GetString("STR_Colour_Red", resourceCulture);
            }
        }
        internal static string STR_Colour_Silver {
            get {
                return ResourceManager.GetString("STR_Colour_Silver", resourceCulture);
            }
        }
        internal static string STR_Colour_Teal {
            get {
                return ResourceManager.GetString("STR_Colour_Teal", resourceCulture);
            }
        }
        internal static string STR_Colour_White {
            get {
                return ResourceManager.GetString("STR_Colour_White", resourceCulture);
            }
        }
        internal static string STR_Colour_Yellow {
            get {
                return ResourceManager.GetString("STR_Colour_Yellow", resourceCulture);
            }
        }
        internal static string STR_Error_BroweserLaunchError {
            get {
                return ResourceManager.GetString("STR_Error_BroweserLaunchError", resourceCulture);
            }
        }
        internal static string STR_Error_InsufficientSecurityPrivileges {
            get {
                return ResourceManager.GetString("STR_Error_InsufficientSecurityPrivileges", resourceCulture);
            }
        }
        internal static string STR_Error_ScanXmlError {
            get {
                return ResourceManager.GetString("STR_Error_ScanXmlError", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_Cancel {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Cancel", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_Caption {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_DownloadFailed {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_DownloadFailed", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_DownloadFinished {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_DownloadFinished", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_Downloading {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Downloading", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_Failed {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Failed", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_RunningInstaller {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_RunningInstaller", resourceCulture);
            }
        }
        internal static string STR_Form_WellaVioAppUpdate_Starting {
            get {
                return ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Starting", resourceCulture);
            }
        }
        internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup {
            get {
                return ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup", resourceCulture);
            }
        }
        internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am {
            get {
                return ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am", resourceCulture);
            }
        }
        internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually {
            get {
                return ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually", resourceCulture);
            }
        }
        internal static string STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question {
            get {
                return ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question", resourceCulture);
            }
        }
        internal static string STR_Form_FirstScan_Schedule_Setting_Welcome {
            get {
                return ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_Welcome", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_AllSubfoldersText {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_AllSubfoldersText", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_AllSubfoldersTitle {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_AllSubfoldersTitle", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_Cancel {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_Cancel", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_Caption {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_FolderOnlyText {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_FolderOnlyText", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_FolderOnlyTitle {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_FolderOnlyTitle", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_IntelliScanText {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_IntelliScanText", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_IntelliScanTitle {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_IntelliScanTitle", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_OK {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_OK", resourceCulture);
            }
        }
        internal static string STR_Form_FolderOptions_Prompt {
            get {
                return ResourceManager.GetString("STR_Form_FolderOptions_Prompt", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Cancel {
            get {
                return ResourceManager.GetString("STR_Form_Main_Cancel", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Retry {
            get {
                return ResourceManager.GetString("STR_Form_Main_Retry", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Scan {
            get {
                return ResourceManager.GetString("STR_Form_Main_Scan", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Scan_Again {
            get {
                return ResourceManager.GetString("STR_Form_Main_Scan_Again", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Settings {
            get {
                return ResourceManager.GetString("STR_Form_Main_Settings", resourceCulture);
            }
        }
        internal static string STR_Form_Main_ShowResults {
            get {
                return ResourceManager.GetString("STR_Form_Main_ShowResults", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Title {
            get {
                return ResourceManager.GetString("STR_Form_Main_Title", resourceCulture);
            }
        }
        internal static string STR_Form_Main_Version {
            get {
                return ResourceManager.GetString("STR_Form_Main_Version", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_Cancel {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Cancel", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_Caption {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_Ok {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Ok", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_ProgramText {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_ProgramText", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_ProgramTitle {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_ProgramTitle", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_Prompt {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Prompt", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_UpdateText {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_UpdateText", resourceCulture);
            }
        }
        internal static string STR_Form_ProgramIgnoreQuestions_UpdateTitle {
            get {
                return ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_UpdateTitle", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_LastMonth {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_LastMonth", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_OverAYear {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_OverAYear", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_Today {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_Today", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_XDaysAgo {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_XDaysAgo", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_XMonthsAgo {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_XMonthsAgo", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Age_Yesterday {
            get {
                return ResourceManager.GetString("STR_Form_Results_Age_Yesterday", resourceCulture);
            }
        }
        internal static string STR_Form_Results_ApplicationsInstalled {
            get {
                return ResourceManager.GetString("STR_Form_Results_ApplicationsInstalled", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Results_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Results_ChangePrompt {
            get {
                return ResourceManager.GetString("STR_Form_Results_ChangePrompt", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Close {
            get {
                return ResourceManager.GetString("STR_Form_Results_Close", resourceCulture);
            }
        }
        internal static string STR_Form_Results_DownloadUpdateFailed {
            get {
                return ResourceManager.GetString("STR_Form_Results_DownloadUpdateFailed", resourceCulture);
            }
        }
        internal static string STR_Form_Results_DownloadUpdateFailed_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Results_DownloadUpdateFailed_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Results_HideAll {
            get {
                return ResourceManager.GetString("STR_Form_Results_HideAll", resourceCulture);
            }
        }
        internal static string STR_Form_Results_HideThis {
            get {
                return ResourceManager.GetString("STR_Form_Results_HideThis", resourceCulture);
            }
        }
        internal static string STR_Form_Results_IgnoredUpdates {
            get {
                return ResourceManager.GetString("STR_Form_Results_IgnoredUpdates", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Include_Beta_Updates {
            get {
                return ResourceManager.GetString("STR_Form_Results_Include_Beta_Updates", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Installed_Column_Heading_Compatible {
            get {
                return ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Compatible", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Installed_Column_Heading_EstimatedSize {
            get {
                return ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_EstimatedSize", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Installed_Column_Heading_InstalledDate {
            get {
                return ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_InstalledDate", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Installed_Column_Heading_Name {
            get {
                return ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Name", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Installed_Column_Heading_Version {
            get {
                return ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Version", resourceCulture);
            }
        }
        internal static string STR_Form_Results_InstalledTimeSinceRelease {
            get {
                return ResourceManager.GetString("STR_Form_Results_InstalledTimeSinceRelease", resourceCulture);
            }
        }
        internal static string STR_Form_Results_InstalledVersion {
            get {
                return ResourceManager.GetString("STR_Form_Results_InstalledVersion", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Download_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Download_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Downloading_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Downloading_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Ignore_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Ignore_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_IgnoreProgram_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_IgnoreProgram_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Installing_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Installing_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Run_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Run_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_UnignoreFile_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_UnignoreFile_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_UnignoreProgram_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_UnignoreProgram_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Action_Update_Text {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Action_Update_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_WellaVio_Compatible {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_WellaVio_Compatible", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Item_Not_WellaVio_Compatible {
            get {
                return ResourceManager.GetString("STR_Form_Results_Item_Not_WellaVio_Compatible", resourceCulture);
            }
        }
        internal static string STR_Form_Results_LatestVersion {
            get {
                return ResourceManager.GetString("STR_Form_Results_LatestVersion", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Load {
            get {
                return ResourceManager.GetString("STR_Form_Results_Load", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Loading {
            get {
                return ResourceManager.GetString("STR_Form_Results_Loading", resourceCulture);
            }
        }
        internal static string STR_Form_Results_NoData {
            get {
                return ResourceManager.GetString("STR_Form_Results_NoData", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Show_Installation_Path {
            get {
                return ResourceManager.GetString("STR_Form_Results_Show_Installation_Path", resourceCulture);
            }
        }
        internal static string STR_Form_Results_ShowAll {
            get {
                return ResourceManager.GetString("STR_Form_Results_ShowAll", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Sort_By_Age_Newest {
            get {
                return ResourceManager.GetString("STR_Form_Results_Sort_By_Age_Newest", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Sort_By_Age_Oldest {
            get {
                return ResourceManager.GetString("STR_Form_Results_Sort_By_Age_Oldest", resourceCulture);
            }
        }
        internal static string STR_Form_Results_Sort_By_Alphabetical {
            get {
                return ResourceManager.GetString("STR_Form_Results_Sort_By_Alphabetical", resourceCulture);
            }
        }
        internal static string STR_Form_Results_UnignoreButton {
            get {
                return ResourceManager.GetString("STR_Form_Results_UnignoreButton", resourceCulture);
            }
        }
        internal static string STR_Form_Results_UpdatesFound {
            get {
                return ResourceManager.GetString("STR_Form_Results_UpdatesFound", resourceCulture);
            }
        }
        internal static string STR_Form_Results_YouIgnoredThisFile {
            get {
                return ResourceManager.GetString("STR_Form_Results_YouIgnoredThisFile", resourceCulture);
            }
        }
        internal static string STR_Form_Results_YouIgnoredThisProgram {
            get {
                return ResourceManager.GetString("STR_Form_Results_YouIgnoredThisProgram", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Cancel {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Cancel", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_OK {
            get {
                return ResourceManager.GetString("STR_Form_Settings_OK", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Advanced_AutostartText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_AutostartText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Advanced_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Advanced_CloseIfNoUpdatesText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_CloseIfNoUpdatesText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Advanced_SystemTray {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_SystemTray", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Scan_Daily {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Scan_Daily", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Scheduling {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Scheduling", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Start_Background {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Start_Background", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Title {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Title", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Background_Scanning_Windows_Startup {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Windows_Startup", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Address {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Address", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_AutoProxyText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_AutoProxyText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_DirectConnectText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_DirectConnectText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Domain {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Domain", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_ManualProxyText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_ManualProxyText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Optional {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Optional", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Password {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Password", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Port {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Port", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Test_Button {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Button", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Test_Error_Message {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Error_Message", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Test_Success_Message {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Success_Message", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Connection_Username {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Username", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_DownloadPath_Label_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_DownloadPath_Label_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Downloads_Title_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Downloads_Title_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Interface {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Interface", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Language {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Language", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_General_Select_Download_Path_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_General_Select_Download_Path_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Add {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Add", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_AllSubfolders {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_AllSubfolders", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_FolderOnly {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_FolderOnly", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_IntelliScan {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_IntelliScan", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Location {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Location", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Recurse {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Recurse", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Remove {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Remove", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Locations_Text {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Text", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_Caption {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_Caption", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_CustomBrowser {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_CustomBrowser", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_CustomizeResults {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_CustomizeResults", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_DefautlBrowser {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_DefautlBrowser", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_HideBetaText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_HideBetaText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_OpenResultsIn {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_OpenResultsIn", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_ResultOptions {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_ResultOptions", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_ShowAllText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_ShowAllText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Tab_Results_ShowInstallPathText {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Tab_Results_ShowInstallPathText", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Toggle_Off {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Toggle_Off", resourceCulture);
            }
        }
        internal static string STR_Form_Settings_Toggle_On {
            get {
                return ResourceManager.GetString("STR_Form_Settings_Toggle_On", resourceCulture);
            }
        }
        internal static string STR_Format_GBMB {
            get {
                return ResourceManager.GetString("STR_Format_GBMB", resourceCulture);
            }
        }
        internal static string STR_Format_KB {
            get {
                return ResourceManager.GetString("STR_Format_KB", resourceCulture);
            }
        }
        internal static string STR_Notify_0Update1BetaUpdate {
            get {
                return ResourceManager.GetString("STR_Notify_0Update1BetaUpdate", resourceCulture);
            }
        }
        internal static string STR_Notify_0Update2To4BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_0Update2To4BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_0UpdateXBetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_0UpdateXBetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_1Update0BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_1Update0BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_1Update1BetaUpdate {
            get {
                return ResourceManager.GetString("STR_Notify_1Update1BetaUpdate", resourceCulture);
            }
        }
        internal static string STR_Notify_1Update2To4BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_1Update2To4BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_1UpdateXBetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_1UpdateXBetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_2To4Updates0BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_2To4Updates0BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_2To4Updates1BetaUpdate {
            get {
                return ResourceManager.GetString("STR_Notify_2To4Updates1BetaUpdate", resourceCulture);
            }
        }
        internal static string STR_Notify_2To4Updates2To4BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_2To4Updates2To4BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_2To4UpdatesXBetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_2To4UpdatesXBetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_ApplicationNameCaption {
            get {
                return ResourceManager.GetString("STR_Notify_ApplicationNameCaption", resourceCulture);
            }
        }
        internal static string STR_Notify_NoInternetConnection {
            get {
                return ResourceManager.GetString("STR_Notify_NoInternetConnection", resourceCulture);
            }
        }
        internal static string STR_Notify_Notification_Ignore_Button_Caption {
            get {
                return ResourceManager.GetString("STR_Notify_Notification_Ignore_Button_Caption", resourceCulture);
            }
        }
        internal static string STR_Notify_Notification_Message_Caption {
            get {
                return ResourceManager.GetString("STR_Notify_Notification_Message_Caption", resourceCulture);
            }
        }
        internal static string STR_Notify_Notification_Open_Button_Caption {
            get {
                return ResourceManager.GetString("STR_Notify_Notification_Open_Button_Caption", resourceCulture);
            }
        }
        internal static string STR_Notify_NoUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_NoUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_SelfUpdateAvailable {
            get {
                return ResourceManager.GetString("STR_Notify_SelfUpdateAvailable", resourceCulture);
            }
        }
        internal static string STR_Notify_UDCError {
            get {
                return ResourceManager.GetString("STR_Notify_UDCError", resourceCulture);
            }
        }
        internal static string STR_Notify_XUpdates0BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_XUpdates0BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_XUpdates1BetaUpdate {
            get {
                return ResourceManager.GetString("STR_Notify_XUpdates1BetaUpdate", resourceCulture);
            }
        }
        internal static string STR_Notify_XUpdates2To4BetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_XUpdates2To4BetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Notify_XUpdatesXBetaUpdates {
            get {
                return ResourceManager.GetString("STR_Notify_XUpdatesXBetaUpdates", resourceCulture);
            }
        }
        internal static string STR_Status_ChangingSettings {
            get {
                return ResourceManager.GetString("STR_Status_ChangingSettings", resourceCulture);
            }
        }
        internal static string STR_Status_DownloadingDefs {
            get {
                return ResourceManager.GetString("STR_Status_DownloadingDefs", resourceCulture);
            }
        }
        internal static string STR_Status_FailedCommunication {
            get {
                return ResourceManager.GetString("STR_Status_FailedCommunication", resourceCulture);
            }
        }
        internal static string STR_Status_FailedScanningUpdates {
            get {
                return ResourceManager.GetString("STR_Status_FailedScanningUpdates", resourceCulture);
            }
        }
        internal static string STR_Status_InvalidDefs {
            get {
                return ResourceManager.GetString("STR_Status_InvalidDefs", resourceCulture);
            }
        }
        internal static string STR_Status_OpeningResults {
            get {
                return ResourceManager.GetString("STR_Status_OpeningResults", resourceCulture);
            }
        }
        internal static string STR_Status_Ready {
            get {
                return ResourceManager.GetString("STR_Status_Ready", resourceCulture);
            }
        }
        internal static string STR_Status_ReadyStarting {
            get {
                return ResourceManager.GetString("STR_Status_ReadyStarting", resourceCulture);
            }
        }
        internal static string STR_Status_ScanAborted {
            get {
                return ResourceManager.GetString("STR_Status_ScanAborted", resourceCulture);
            }
        }
        internal static string STR_Status_ScanComplete {
            get {
                return ResourceManager.GetString("STR_Status_ScanComplete", resourceCulture);
            }
        }
        internal static string STR_Status_ScanError {
            get {
                return ResourceManager.GetString("STR_Status_ScanError", resourceCulture);
            }
        }
        internal static string STR_Status_Scanning {
            get {
                return ResourceManager.GetString("STR_Status_Scanning", resourceCulture);
            }
        }
        internal static string STR_Status_SendingData {
            get {
                return ResourceManager.GetString("STR_Status_SendingData", resourceCulture);
            }
        }
        internal static string STR_Status_SettingsSaved {
            get {
                return ResourceManager.GetString("STR_Status_SettingsSaved", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_Downloading {
            get {
                return ResourceManager.GetString("STR_Status_Updating_Downloading", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_DownloadingUpdateFailed {
            get {
                return ResourceManager.GetString("STR_Status_Updating_DownloadingUpdateFailed", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_InstallerUpdateFailed {
            get {
                return ResourceManager.GetString("STR_Status_Updating_InstallerUpdateFailed", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_RunningInstaller {
            get {
                return ResourceManager.GetString("STR_Status_Updating_RunningInstaller", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_UpdateCancelled {
            get {
                return ResourceManager.GetString("STR_Status_Updating_UpdateCancelled", resourceCulture);
            }
        }
        internal static string STR_Status_Updating_UpdateCompleted {
            get {
                return ResourceManager.GetString("STR_Status_Updating_UpdateCompleted", resourceCulture);
            }
        }
        internal static string STR_Status_WebError {
            get {
                return ResourceManager.GetString("STR_Status_WebError", resourceCulture);
            }
        }
        internal static string STR_Status_XmlError {
            get {
                return ResourceManager.GetString("STR_Status_XmlError", resourceCulture);
            }
        }
        internal static string STR_Tray_AvailableUpdates {
            get {
                return ResourceManager.GetString("STR_Tray_AvailableUpdates", resourceCulture);
            }
        }
        internal static string STR_Tray_CustomizeResults {
            get {
                return ResourceManager.GetString("STR_Tray_CustomizeResults", resourceCulture);
            }
        }
        internal static string STR_Tray_Exit {
            get {
                return ResourceManager.GetString("STR_Tray_Exit", resourceCulture);
            }
        }
        internal static string STR_Tray_RescanForUpdates {
            get {
                return ResourceManager.GetString("STR_Tray_RescanForUpdates", resourceCulture);
            }
        }
        internal static string STR_Tray_RestorFromTray {
            get {
                return ResourceManager.GetString("STR_Tray_RestorFromTray", resourceCulture);
            }
        }
        internal static string STR_Tray_ScanForUpdates {
            get {
                return ResourceManager.GetString("STR_Tray_ScanForUpdates", resourceCulture);
            }
        }
        internal static string STR_Tray_Settings {
            get {
                return ResourceManager.GetString("STR_Tray_Settings", resourceCulture);
            }
        }
        internal static string STR_Tray_ViewResults {
            get {
                return ResourceManager.GetString("STR_Tray_ViewResults", resourceCulture);
            }
        }
        internal static string STR_Tray_VisitFH {
            get {
                return ResourceManager.GetString("STR_Tray_VisitFH", resourceCulture);
            }
        }
        internal static string STR_UpdateProgram_Download_Subfolder {
            get {
                return ResourceManager.GetString("STR_UpdateProgram_Download_Subfolder", resourceCulture);
            }
        }
        internal static string URL_RootUpdateUrlAppendix {
            get {
                return ResourceManager.GetString("URL_RootUpdateUrlAppendix", resourceCulture);
            }
        }
    }
}
