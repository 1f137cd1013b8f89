namespace WellaVio.AppManager.Core.Resources
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class Localization_it_IT
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("WellaVio.AppManager.Core.Resources.Localization_it-IT", typeof(Localization_it_IT).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal Localization_it_IT()
			: base()
		{
		}

		internal static string STR_Colour_Black => ResourceManager.GetString("STR_Colour_Black", resourceCulture);

		internal static string STR_Colour_Blue => ResourceManager.GetString("STR_Colour_Blue", resourceCulture);

		internal static string STR_Colour_Brown => ResourceManager.GetString("STR_Colour_Brown", resourceCulture);

		internal static string STR_Colour_Default => ResourceManager.GetString("STR_Colour_Default", resourceCulture);

		internal static string STR_Colour_Green => ResourceManager.GetString("STR_Colour_Green", resourceCulture);

		internal static string STR_Colour_Lime => ResourceManager.GetString("STR_Colour_Lime", resourceCulture);

		internal static string STR_Colour_Magenta => ResourceManager.GetString("STR_Colour_Magenta", resourceCulture);

		internal static string STR_Colour_Orange => ResourceManager.GetString("STR_Colour_Orange", resourceCulture);

		internal static string STR_Colour_Pink => ResourceManager.GetString("STR_Colour_Pink", resourceCulture);

		internal static string STR_Colour_Purple => ResourceManager.GetString("STR_Colour_Purple", resourceCulture);

		internal static string STR_Colour_Red => ResourceManager.GetString("STR_Colour_Red", resourceCulture);

		internal static string STR_Colour_Silver => ResourceManager.GetString("STR_Colour_Silver", resourceCulture);

		internal static string STR_Colour_Teal => ResourceManager.GetString("STR_Colour_Teal", resourceCulture);

		internal static string STR_Colour_White => ResourceManager.GetString("STR_Colour_White", resourceCulture);

		internal static string STR_Colour_Yellow => ResourceManager.GetString("STR_Colour_Yellow", resourceCulture);

		internal static string STR_Error_BroweserLaunchError => ResourceManager.GetString("STR_Error_BroweserLaunchError", resourceCulture);

		internal static string STR_Error_InsufficientSecurityPrivileges => ResourceManager.GetString("STR_Error_InsufficientSecurityPrivileges", resourceCulture);

		internal static string STR_Error_ScanXmlError => ResourceManager.GetString("STR_Error_ScanXmlError", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_Cancel => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Cancel", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_Caption => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Caption", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_DownloadFailed => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_DownloadFailed", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_DownloadFinished => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_DownloadFinished", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_Downloading => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Downloading", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_Failed => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Failed", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_RunningInstaller => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_RunningInstaller", resourceCulture);

		internal static string STR_Form_WellaVioAppUpdate_Starting => ResourceManager.GetString("STR_Form_WellaVioAppUpdate_Starting", resourceCulture);

		internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup => ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup", resourceCulture);

		internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am => ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am", resourceCulture);

		internal static string STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually => ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually", resourceCulture);

		internal static string STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question => ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question", resourceCulture);

		internal static string STR_Form_FirstScan_Schedule_Setting_Welcome => ResourceManager.GetString("STR_Form_FirstScan_Schedule_Setting_Welcome", resourceCulture);

		internal static string STR_Form_FolderOptions_AllSubfoldersText => ResourceManager.GetString("STR_Form_FolderOptions_AllSubfoldersText", resourceCulture);

		internal static string STR_Form_FolderOptions_AllSubfoldersTitle => ResourceManager.GetString("STR_Form_FolderOptions_AllSubfoldersTitle", resourceCulture);

		internal static string STR_Form_FolderOptions_Cancel => ResourceManager.GetString("STR_Form_FolderOptions_Cancel", resourceCulture);

		internal static string STR_Form_FolderOptions_Caption => ResourceManager.GetString("STR_Form_FolderOptions_Caption", resourceCulture);

		internal static string STR_Form_FolderOptions_FolderOnlyText => ResourceManager.GetString("STR_Form_FolderOptions_FolderOnlyText", resourceCulture);

		internal static string STR_Form_FolderOptions_FolderOnlyTitle => ResourceManager.GetString("STR_Form_FolderOptions_FolderOnlyTitle", resourceCulture);

		internal static string STR_Form_FolderOptions_IntelliScanText => ResourceManager.GetString("STR_Form_FolderOptions_IntelliScanText", resourceCulture);

		internal static string STR_Form_FolderOptions_IntelliScanTitle => ResourceManager.GetString("STR_Form_FolderOptions_IntelliScanTitle", resourceCulture);

		internal static string STR_Form_FolderOptions_OK => ResourceManager.GetString("STR_Form_FolderOptions_OK", resourceCulture);

		internal static string STR_Form_FolderOptions_Prompt => ResourceManager.GetString("STR_Form_FolderOptions_Prompt", resourceCulture);

		internal static string STR_Form_Main_Cancel => ResourceManager.GetString("STR_Form_Main_Cancel", resourceCulture);

		internal static string STR_Form_Main_Retry => ResourceManager.GetString("STR_Form_Main_Retry", resourceCulture);

		internal static string STR_Form_Main_Scan => ResourceManager.GetString("STR_Form_Main_Scan", resourceCulture);

		internal static string STR_Form_Main_Scan_Again => ResourceManager.GetString("STR_Form_Main_Scan_Again", resourceCulture);

		internal static string STR_Form_Main_Settings => ResourceManager.GetString("STR_Form_Main_Settings", resourceCulture);

		internal static string STR_Form_Main_ShowResults => ResourceManager.GetString("STR_Form_Main_ShowResults", resourceCulture);

		internal static string STR_Form_Main_Title => ResourceManager.GetString("STR_Form_Main_Title", resourceCulture);

		internal static string STR_Form_Main_Version => ResourceManager.GetString("STR_Form_Main_Version", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_Cancel => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Cancel", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_Caption => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Caption", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_Ok => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Ok", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_ProgramText => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_ProgramText", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_ProgramTitle => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_ProgramTitle", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_Prompt => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_Prompt", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_UpdateText => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_UpdateText", resourceCulture);

		internal static string STR_Form_ProgramIgnoreQuestions_UpdateTitle => ResourceManager.GetString("STR_Form_ProgramIgnoreQuestions_UpdateTitle", resourceCulture);

		internal static string STR_Form_Results_Age_LastMonth => ResourceManager.GetString("STR_Form_Results_Age_LastMonth", resourceCulture);

		internal static string STR_Form_Results_Age_OverAYear => ResourceManager.GetString("STR_Form_Results_Age_OverAYear", resourceCulture);

		internal static string STR_Form_Results_Age_Today => ResourceManager.GetString("STR_Form_Results_Age_Today", resourceCulture);

		internal static string STR_Form_Results_Age_XDaysAgo => ResourceManager.GetString("STR_Form_Results_Age_XDaysAgo", resourceCulture);

		internal static string STR_Form_Results_Age_XMonthsAgo => ResourceManager.GetString("STR_Form_Results_Age_XMonthsAgo", resourceCulture);

		internal static string STR_Form_Results_Age_Yesterday => ResourceManager.GetString("STR_Form_Results_Age_Yesterday", resourceCulture);

		internal static string STR_Form_Results_ApplicationsInstalled => ResourceManager.GetString("STR_Form_Results_ApplicationsInstalled", resourceCulture);

		internal static string STR_Form_Results_Caption => ResourceManager.GetString("STR_Form_Results_Caption", resourceCulture);

		internal static string STR_Form_Results_ChangePrompt => ResourceManager.GetString("STR_Form_Results_ChangePrompt", resourceCulture);

		internal static string STR_Form_Results_Close => ResourceManager.GetString("STR_Form_Results_Close", resourceCulture);

		internal static string STR_Form_Results_DownloadUpdateFailed => ResourceManager.GetString("STR_Form_Results_DownloadUpdateFailed", resourceCulture);

		internal static string STR_Form_Results_DownloadUpdateFailed_Caption => ResourceManager.GetString("STR_Form_Results_DownloadUpdateFailed_Caption", resourceCulture);

		internal static string STR_Form_Results_HideAll => ResourceManager.GetString("STR_Form_Results_HideAll", resourceCulture);

		internal static string STR_Form_Results_HideThis => ResourceManager.GetString("STR_Form_Results_HideThis", resourceCulture);

		internal static string STR_Form_Results_IgnoredUpdates => ResourceManager.GetString("STR_Form_Results_IgnoredUpdates", resourceCulture);

		internal static string STR_Form_Results_Include_Beta_Updates => ResourceManager.GetString("STR_Form_Results_Include_Beta_Updates", resourceCulture);

		internal static string STR_Form_Results_Installed_Column_Heading_Compatible => ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Compatible", resourceCulture);

		internal static string STR_Form_Results_Installed_Column_Heading_EstimatedSize => ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_EstimatedSize", resourceCulture);

		internal static string STR_Form_Results_Installed_Column_Heading_InstalledDate => ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_InstalledDate", resourceCulture);

		internal static string STR_Form_Results_Installed_Column_Heading_Name => ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Name", resourceCulture);

		internal static string STR_Form_Results_Installed_Column_Heading_Version => ResourceManager.GetString("STR_Form_Results_Installed_Column_Heading_Version", resourceCulture);

		internal static string STR_Form_Results_InstalledTimeSinceRelease => ResourceManager.GetString("STR_Form_Results_InstalledTimeSinceRelease", resourceCulture);

		internal static string STR_Form_Results_InstalledVersion => ResourceManager.GetString("STR_Form_Results_InstalledVersion", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Download_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Download_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Downloading_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Downloading_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Ignore_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Ignore_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_IgnoreProgram_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_IgnoreProgram_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Installing_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Installing_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Run_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Run_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_UnignoreFile_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_UnignoreFile_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_UnignoreProgram_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_UnignoreProgram_Text", resourceCulture);

		internal static string STR_Form_Results_Item_Action_Update_Text => ResourceManager.GetString("STR_Form_Results_Item_Action_Update_Text", resourceCulture);

		internal static string STR_Form_Results_Item_WellaVio_Compatible => ResourceManager.GetString("STR_Form_Results_Item_WellaVio_Compatible", resourceCulture);

		internal static string STR_Form_Results_Item_Not_WellaVio_Compatible => ResourceManager.GetString("STR_Form_Results_Item_Not_WellaVio_Compatible", resourceCulture);

		internal static string STR_Form_Results_LatestVersion => ResourceManager.GetString("STR_Form_Results_LatestVersion", resourceCulture);

		internal static string STR_Form_Results_Load => ResourceManager.GetString("STR_Form_Results_Load", resourceCulture);

		internal static string STR_Form_Results_Loading => ResourceManager.GetString("STR_Form_Results_Loading", resourceCulture);

		internal static string STR_Form_Results_NoData => ResourceManager.GetString("STR_Form_Results_NoData", resourceCulture);

		internal static string STR_Form_Results_Show_Installation_Path => ResourceManager.GetString("STR_Form_Results_Show_Installation_Path", resourceCulture);

		internal static string STR_Form_Results_ShowAll => ResourceManager.GetString("STR_Form_Results_ShowAll", resourceCulture);

		internal static string STR_Form_Results_Sort_By_Age_Newest => ResourceManager.GetString("STR_Form_Results_Sort_By_Age_Newest", resourceCulture);

		internal static string STR_Form_Results_Sort_By_Age_Oldest => ResourceManager.GetString("STR_Form_Results_Sort_By_Age_Oldest", resourceCulture);

		internal static string STR_Form_Results_Sort_By_Alphabetical => ResourceManager.GetString("STR_Form_Results_Sort_By_Alphabetical", resourceCulture);

		internal static string STR_Form_Results_UnignoreButton => ResourceManager.GetString("STR_Form_Results_UnignoreButton", resourceCulture);

		internal static string STR_Form_Results_UpdatesFound => ResourceManager.GetString("STR_Form_Results_UpdatesFound", resourceCulture);

		internal static string STR_Form_Results_YouIgnoredThisFile => ResourceManager.GetString("STR_Form_Results_YouIgnoredThisFile", resourceCulture);

		internal static string STR_Form_Results_YouIgnoredThisProgram => ResourceManager.GetString("STR_Form_Results_YouIgnoredThisProgram", resourceCulture);

		internal static string STR_Form_Settings_Cancel => ResourceManager.GetString("STR_Form_Settings_Cancel", resourceCulture);

		internal static string STR_Form_Settings_Caption => ResourceManager.GetString("STR_Form_Settings_Caption", resourceCulture);

		internal static string STR_Form_Settings_OK => ResourceManager.GetString("STR_Form_Settings_OK", resourceCulture);

		internal static string STR_Form_Settings_Tab_Advanced_AutostartText => ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_AutostartText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Advanced_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Advanced_CloseIfNoUpdatesText => ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_CloseIfNoUpdatesText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Advanced_SystemTray => ResourceManager.GetString("STR_Form_Settings_Tab_Advanced_SystemTray", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Scan_Daily => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Scan_Daily", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Scheduling => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Scheduling", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Start_Background => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Start_Background", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Title => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Title", resourceCulture);

		internal static string STR_Form_Settings_Tab_Background_Scanning_Windows_Startup => ResourceManager.GetString("STR_Form_Settings_Tab_Background_Scanning_Windows_Startup", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Address => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Address", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_AutoProxyText => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_AutoProxyText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_DirectConnectText => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_DirectConnectText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Domain => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Domain", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_ManualProxyText => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_ManualProxyText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Optional => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Optional", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Password => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Password", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Port => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Port", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Test_Button => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Button", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Test_Error_Message => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Error_Message", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Test_Success_Message => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Test_Success_Message", resourceCulture);

		internal static string STR_Form_Settings_Tab_Connection_Username => ResourceManager.GetString("STR_Form_Settings_Tab_Connection_Username", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close => ResourceManager.GetString("STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_General_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_DownloadPath_Label_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_General_DownloadPath_Label_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Downloads_Title_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_General_Downloads_Title_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Interface => ResourceManager.GetString("STR_Form_Settings_Tab_General_Interface", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Language => ResourceManager.GetString("STR_Form_Settings_Tab_General_Language", resourceCulture);

		internal static string STR_Form_Settings_Tab_General_Select_Download_Path_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_General_Select_Download_Path_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Add => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Add", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_AllSubfolders => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_AllSubfolders", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_FolderOnly => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_FolderOnly", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_IntelliScan => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_IntelliScan", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Location => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Location", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Recurse => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Recurse", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Remove => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Remove", resourceCulture);

		internal static string STR_Form_Settings_Tab_Locations_Text => ResourceManager.GetString("STR_Form_Settings_Tab_Locations_Text", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_Caption => ResourceManager.GetString("STR_Form_Settings_Tab_Results_Caption", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_CustomBrowser => ResourceManager.GetString("STR_Form_Settings_Tab_Results_CustomBrowser", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_CustomizeResults => ResourceManager.GetString("STR_Form_Settings_Tab_Results_CustomizeResults", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_DefautlBrowser => ResourceManager.GetString("STR_Form_Settings_Tab_Results_DefautlBrowser", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_HideBetaText => ResourceManager.GetString("STR_Form_Settings_Tab_Results_HideBetaText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_OpenResultsIn => ResourceManager.GetString("STR_Form_Settings_Tab_Results_OpenResultsIn", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_ResultOptions => ResourceManager.GetString("STR_Form_Settings_Tab_Results_ResultOptions", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_ShowAllText => ResourceManager.GetString("STR_Form_Settings_Tab_Results_ShowAllText", resourceCulture);

		internal static string STR_Form_Settings_Tab_Results_ShowInstallPathText => ResourceManager.GetString("STR_Form_Settings_Tab_Results_ShowInstallPathText", resourceCulture);

		internal static string STR_Form_Settings_Toggle_Off => ResourceManager.GetString("STR_Form_Settings_Toggle_Off", resourceCulture);

		internal static string STR_Form_Settings_Toggle_On => ResourceManager.GetString("STR_Form_Settings_Toggle_On", resourceCulture);

		internal static string STR_Format_GBMB => ResourceManager.GetString("STR_Format_GBMB", resourceCulture);

		internal static string STR_Format_KB => ResourceManager.GetString("STR_Format_KB", resourceCulture);

		internal static string STR_Notify_0Update1BetaUpdate => ResourceManager.GetString("STR_Notify_0Update1BetaUpdate", resourceCulture);

		internal static string STR_Notify_0Update2To4BetaUpdates => ResourceManager.GetString("STR_Notify_0Update2To4BetaUpdates", resourceCulture);

		internal static string STR_Notify_0UpdateXBetaUpdates => ResourceManager.GetString("STR_Notify_0UpdateXBetaUpdates", resourceCulture);

		internal static string STR_Notify_1Update0BetaUpdates => ResourceManager.GetString("STR_Notify_1Update0BetaUpdates", resourceCulture);

		internal static string STR_Notify_1Update1BetaUpdate => ResourceManager.GetString("STR_Notify_1Update1BetaUpdate", resourceCulture);

		internal static string STR_Notify_1Update2To4BetaUpdates => ResourceManager.GetString("STR_Notify_1Update2To4BetaUpdates", resourceCulture);

		internal static string STR_Notify_1UpdateXBetaUpdates => ResourceManager.GetString("STR_Notify_1UpdateXBetaUpdates", resourceCulture);

		internal static string STR_Notify_2To4Updates0BetaUpdates => ResourceManager.GetString("STR_Notify_2To4Updates0BetaUpdates", resourceCulture);

		internal static string STR_Notify_2To4Updates1BetaUpdate => ResourceManager.GetString("STR_Notify_2To4Updates1BetaUpdate", resourceCulture);

		internal static string STR_Notify_2To4Updates2To4BetaUpdates => ResourceManager.GetString("STR_Notify_2To4Updates2To4BetaUpdates", resourceCulture);

		internal static string STR_Notify_2To4UpdatesXBetaUpdates => ResourceManager.GetString("STR_Notify_2To4UpdatesXBetaUpdates", resourceCulture);

		internal static string STR_Notify_ApplicationNameCaption => ResourceManager.GetString("STR_Notify_ApplicationNameCaption", resourceCulture);

		internal static string STR_Notify_NoInternetConnection => ResourceManager.GetString("STR_Notify_NoInternetConnection", resourceCulture);

		internal static string STR_Notify_Notification_Ignore_Button_Caption => ResourceManager.GetString("STR_Notify_Notification_Ignore_Button_Caption", resourceCulture);

		internal static string STR_Notify_Notification_Message_Caption => ResourceManager.GetString("STR_Notify_Notification_Message_Caption", resourceCulture);

		internal static string STR_Notify_Notification_Open_Button_Caption => ResourceManager.GetString("STR_Notify_Notification_Open_Button_Caption", resourceCulture);

		internal static string STR_Notify_NoUpdates => ResourceManager.GetString("STR_Notify_NoUpdates", resourceCulture);

		internal static string STR_Notify_SelfUpdateAvailable => ResourceManager.GetString("STR_Notify_SelfUpdateAvailable", resourceCulture);

		internal static string STR_Notify_UDCError => ResourceManager.GetString("STR_Notify_UDCError", resourceCulture);

		internal static string STR_Notify_XUpdates0BetaUpdates => ResourceManager.GetString("STR_Notify_XUpdates0BetaUpdates", resourceCulture);

		internal static string STR_Notify_XUpdates1BetaUpdate => ResourceManager.GetString("STR_Notify_XUpdates1BetaUpdate", resourceCulture);

		internal static string STR_Notify_XUpdates2To4BetaUpdates => ResourceManager.GetString("STR_Notify_XUpdates2To4BetaUpdates", resourceCulture);

		internal static string STR_Notify_XUpdatesXBetaUpdates => ResourceManager.GetString("STR_Notify_XUpdatesXBetaUpdates", resourceCulture);

		internal static string STR_Status_ChangingSettings => ResourceManager.GetString("STR_Status_ChangingSettings", resourceCulture);

		internal static string STR_Status_DownloadingDefs => ResourceManager.GetString("STR_Status_DownloadingDefs", resourceCulture);

		internal static string STR_Status_FailedCommunication => ResourceManager.GetString("STR_Status_FailedCommunication", resourceCulture);

		internal static string STR_Status_FailedScanningUpdates => ResourceManager.GetString("STR_Status_FailedScanningUpdates", resourceCulture);

		internal static string STR_Status_InvalidDefs => ResourceManager.GetString("STR_Status_InvalidDefs", resourceCulture);

		internal static string STR_Status_OpeningResults => ResourceManager.GetString("STR_Status_OpeningResults", resourceCulture);

		internal static string STR_Status_Ready => ResourceManager.GetString("STR_Status_Ready", resourceCulture);

		internal static string STR_Status_ReadyStarting => ResourceManager.GetString("STR_Status_ReadyStarting", resourceCulture);

		internal static string STR_Status_ScanAborted => ResourceManager.GetString("STR_Status_ScanAborted", resourceCulture);

		internal static string STR_Status_ScanComplete => ResourceManager.GetString("STR_Status_ScanComplete", resourceCulture);

		internal static string STR_Status_ScanError => ResourceManager.GetString("STR_Status_ScanError", resourceCulture);

		internal static string STR_Status_Scanning => ResourceManager.GetString("STR_Status_Scanning", resourceCulture);

		internal static string STR_Status_SendingData => ResourceManager.GetString("STR_Status_SendingData", resourceCulture);

		internal static string STR_Status_SettingsSaved => ResourceManager.GetString("STR_Status_SettingsSaved", resourceCulture);

		internal static string STR_Status_Updating_Downloading => ResourceManager.GetString("STR_Status_Updating_Downloading", resourceCulture);

		internal static string STR_Status_Updating_DownloadingUpdateFailed => ResourceManager.GetString("STR_Status_Updating_DownloadingUpdateFailed", resourceCulture);

		internal static string STR_Status_Updating_InstallerUpdateFailed => ResourceManager.GetString("STR_Status_Updating_InstallerUpdateFailed", resourceCulture);

		internal static string STR_Status_Updating_RunningInstaller => ResourceManager.GetString("STR_Status_Updating_RunningInstaller", resourceCulture);

		internal static string STR_Status_Updating_UpdateCancelled => ResourceManager.GetString("STR_Status_Updating_UpdateCancelled", resourceCulture);

		internal static string STR_Status_Updating_UpdateCompleted => ResourceManager.GetString("STR_Status_Updating_UpdateCompleted", resourceCulture);

		internal static string STR_Status_WebError => ResourceManager.GetString("STR_Status_WebError", resourceCulture);

		internal static string STR_Status_XmlError => ResourceManager.GetString("STR_Status_XmlError", resourceCulture);

		internal static string STR_Tray_AvailableUpdates => ResourceManager.GetString("STR_Tray_AvailableUpdates", resourceCulture);

		internal static string STR_Tray_CustomizeResults => ResourceManager.GetString("STR_Tray_CustomizeResults", resourceCulture);

		internal static string STR_Tray_Exit => ResourceManager.GetString("STR_Tray_Exit", resourceCulture);

		internal static string STR_Tray_RescanForUpdates => ResourceManager.GetString("STR_Tray_RescanForUpdates", resourceCulture);

		internal static string STR_Tray_RestorFromTray => ResourceManager.GetString("STR_Tray_RestorFromTray", resourceCulture);

		internal static string STR_Tray_ScanForUpdates => ResourceManager.GetString("STR_Tray_ScanForUpdates", resourceCulture);

		internal static string STR_Tray_Settings => ResourceManager.GetString("STR_Tray_Settings", resourceCulture);

		internal static string STR_Tray_ViewResults => ResourceManager.GetString("STR_Tray_ViewResults", resourceCulture);

		internal static string STR_Tray_VisitFH => ResourceManager.GetString("STR_Tray_VisitFH", resourceCulture);

		internal static string STR_UpdateProgram_Download_Subfolder => ResourceManager.GetString("STR_UpdateProgram_Download_Subfolder", resourceCulture);

		internal static string URL_RootUpdateUrlAppendix => ResourceManager.GetString("URL_RootUpdateUrlAppendix", resourceCulture);
	}
}
