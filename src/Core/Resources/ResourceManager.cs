/*
 * Supplies the application's localized UI strings and tracks which of seven supported cultures is
 * active. The static constructor maps each culture name to its resource manager, then picks the
 * starting culture from the saved registry setting, the installed UI culture or
 * ApplicationManager.DefaultCulture. GetString uses a TextString member's name as the key in the
 * current culture's manager. Objects implementing ILocalizedContent subscribe under their Key and
 * are called synchronously with the old and new culture whenever SetCurrentCulture or
 * RollbackCurrentCulture runs, so they can refresh their text.
 */
using Exceptionless;
using WellaVio.AppManager.Core.Entities;
using WellaVio.AppManager.Core.Repositories;
using WellaVio.AppManager.Core.Repositories.Registry;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace WellaVio.AppManager.Core.Resources
{
    /// <summary>
    /// Shares its name with System.Resources.ResourceManager, which is why that type is written
    /// fully qualified inside this class.
    /// </summary>
    public static class ResourceManager
    {
        #region Enumerations
        /// <summary>
        /// Each member's name is used verbatim as the resource key, so it must match the entry name
        /// in every localization resource; e.g. STR_Tray_Exit is looked up as "STR_Tray_Exit".
        /// </summary>
        public enum TextString
        {
            URL_RootUpdateUrlAppendix,
            STR_Format_KB,
            STR_Format_GBMB,
            STR_Notify_NoInternetConnection,
            STR_Notify_NoUpdates,
            STR_Notify_UDCError,
            STR_Notify_0Update1BetaUpdate,
            STR_Notify_0Update2To4BetaUpdates,
            STR_Notify_0UpdateXBetaUpdates,
            STR_Notify_1Update0BetaUpdates,
            STR_Notify_1Update1BetaUpdate,
            STR_Notify_1Update2To4BetaUpdates,
            STR_Notify_1UpdateXBetaUpdates,
            STR_Notify_2To4Updates0BetaUpdates,
            STR_Notify_2To4Updates1BetaUpdate,
            STR_Notify_2To4Updates2To4BetaUpdates,
            STR_Notify_2To4UpdatesXBetaUpdates,
            STR_Notify_XUpdates0BetaUpdates,
            STR_Notify_XUpdates1BetaUpdate,
            STR_Notify_XUpdates2To4BetaUpdates,
            STR_Notify_XUpdatesXBetaUpdates,
            STR_Notify_SelfUpdateAvailable,
            STR_Notify_ApplicationNameCaption,
            STR_Notify_Notification_Message_Caption,
            STR_Notify_Notification_Ignore_Button_Caption,
            STR_Notify_Notification_Open_Button_Caption,
            STR_Error_InsufficientSecurityPrivileges,
            STR_Error_ScanXmlError,
            STR_Error_BroweserLaunchError,
            STR_Status_ChangingSettings,
            STR_Status_DownloadingDefs,
            STR_Status_InvalidDefs,
            STR_Status_OpeningResults,
            STR_Status_Ready,
            STR_Status_ReadyStarting,
            STR_Status_ScanAborted,
            STR_Status_ScanComplete,
            STR_Status_ScanError,
            STR_Status_ScanErrorDownloadingDefinitions,
            STR_Status_Scanning,
            STR_Status_SendingData,
            STR_Status_SettingsSaved,
            STR_Status_WebError,
            STR_Status_XmlError,
            STR_Status_Updating_Downloading,
            STR_Status_Updating_RunningInstaller,
            STR_Status_Updating_InstallerUpdateFailed,
            STR_Status_Updating_DownloadingUpdateFailed,
            STR_Status_Updating_UpdateCompleted,
            STR_Status_Updating_UpdateCancelled,
            STR_Status_Cancelling,
            STR_Status_FailedCommunication,
            STR_Status_FailedScanningUpdates,
            STR_Tray_ViewResults,
            STR_Tray_ScanForUpdates,
            STR_Tray_RescanForUpdates,
            STR_Tray_CustomizeResults,
            STR_Tray_Settings,
            STR_Tray_VisitFH,
            STR_Tray_RestorFromTray,
            STR_Tray_Exit,
            STR_Tray_AvailableUpdates,
            STR_Form_Main_Title,
            STR_Form_Main_ShowResults,
            STR_Form_Main_Settings,
            STR_Form_Main_Retry,
            STR_Form_Main_Cancel,
            STR_Form_Main_Scan,
            STR_Form_Main_Scan_Again,
            STR_Form_Main_Version,
            STR_Form_FirstScan_Schedule_Setting_Welcome,
            STR_Form_FirstScan_Schedule_Setting_Silent_Scan_Question,
            STR_Form_FirstScan_Schedule_Setting_RadioButton_EveryDay_9am,
            STR_Form_FirstScan_Schedule_Setting_RadioButton_At_Startup,
            STR_Form_FirstScan_Schedule_Setting_RadioButton_Manually,
            STR_Form_Results_Caption,
            STR_Form_Results_Load,
            STR_Form_Results_Loading,
            STR_Form_Results_NoData,
            STR_Form_Results_Close,
            STR_Form_Results_HideAll,
            STR_Form_Results_HideThis,
            STR_Form_Results_ShowAll,
            STR_Form_Results_ChangePrompt,
            STR_Form_Results_InstalledVersion,
            STR_Form_Results_LatestVersion,
            STR_Form_Results_UpdatesFound,
            STR_Form_Results_ApplicationsInstalled,
            STR_Form_Results_IgnoredUpdates,
            STR_Form_Results_DownloadUpdateFailed_Caption,
            STR_Form_Results_DownloadUpdateFailed,
            STR_Form_Results_Item_Action_Update_Text,
            STR_Form_Results_Item_Action_Ignore_Text,
            STR_Form_Results_Item_Action_IgnoreProgram_Text,
            STR_Form_Results_Item_Action_UnignoreFile_Text,
            STR_Form_Results_Item_Action_UnignoreProgram_Text,
            STR_Form_Results_Item_Action_Download_Text,
            STR_Form_Results_Item_Action_Run_Text,
            STR_Form_Results_Item_Action_Installing_Text,
            STR_Form_Results_Item_Action_Downloading_Text,
            STR_Form_Results_Item_WellaVio_Compatible,
            STR_Form_Results_Item_Not_WellaVio_Compatible,
            STR_Form_Results_Item_Action_StopIgnoring_Text,
            STR_Form_Results_Show_Installation_Path,
            STR_Form_Results_Include_Beta_Updates,
            STR_Form_Results_InstalledTimeSinceRelease,
            STR_Form_Results_Age_Today,
            STR_Form_Results_Age_LastWeek,
            STR_Form_Results_Age_XDaysAgo,
            STR_Form_Results_Age_Yesterday,
            STR_Form_Results_Age_LastMonth,
            STR_Form_Results_Age_OverAYear,
            STR_Form_Results_Age_XMonthsAgo,
            STR_Form_Results_YouIgnoredThisFile,
            STR_Form_Results_YouIgnoredThisProgram,
            STR_Form_Results_UnignoreButton,
            STR_Form_Results_Installed_Column_Heading_Name,
            STR_Form_Results_Installed_Column_Heading_InstalledDate,
            STR_Form_Results_Installed_Column_Heading_EstimatedSize,
            STR_Form_Results_Installed_Column_Heading_Version,
            STR_Form_Results_Installed_Column_Heading_Compatible,
            STR_Form_Results_Sort_By_Age_Newest,
            STR_Form_Results_Sort_By_Alphabetical,
            STR_Form_Results_Sort_By_Age_Oldest,
            STR_Form_Results_DownloadAll_Button,
            STR_Form_FolderOptions_Caption,
            STR_Form_FolderOptions_Prompt,
            STR_Form_FolderOptions_FolderOnlyTitle,
            STR_Form_FolderOptions_FolderOnlyText,
            STR_Form_FolderOptions_IntelliScanTitle,
            STR_Form_FolderOptions_IntelliScanText,
            STR_Form_FolderOptions_AllSubfoldersTitle,
            STR_Form_FolderOptions_AllSubfoldersText,
            STR_Form_FolderOptions_OK,
            STR_Form_FolderOptions_Cancel,
            STR_Form_Settings_Caption,
            STR_Form_Settings_OK,
            STR_Form_Settings_Cancel,
            STR_Form_Settings_Tab_General_Caption,
            STR_Form_Settings_Tab_General_Interface,
            STR_Form_Settings_Tab_General_Language,
            STR_Form_Settings_Tab_General_DownloadPath_Label_Caption,
            STR_Form_Settings_Tab_General_Downloads_Title_Caption,
            STR_Form_Settings_Tab_General_Downloads_Open_Folder_Caption,
            STR_Form_Settings_Tab_General_Select_Download_Path_Caption,
            STR_Form_Settings_Tab_General_Behaviour_Caption,
            STR_Form_Settings_Tab_General_Behaviour_Minimize_On_Close,
            STR_Form_Settings_Tab_Results_Caption,
            STR_Form_Settings_Tab_Results_OpenResultsIn,
            STR_Form_Settings_Tab_Results_DefautlBrowser,
            STR_Form_Settings_Tab_Results_CustomBrowser,
            STR_Form_Settings_Tab_Results_ResultOptions,
            STR_Form_Settings_Tab_Results_ShowAllText,
            STR_Form_Settings_Tab_Results_HideBetaText,
            STR_Form_Settings_Tab_Results_ShowInstallPathText,
            STR_Form_Settings_Tab_Results_CustomizeResults,
            STR_Form_Settings_Tab_Locations_Caption,
            STR_Form_Settings_Tab_Locations_Text,
            STR_Form_Settings_Tab_Locations_Add,
            STR_Form_Settings_Tab_Locations_Remove,
            STR_Form_Settings_Tab_Locations_Location,
            STR_Form_Settings_Tab_Locations_Recurse,
            STR_Form_Settings_Tab_Locations_AllSubfolders,
            STR_Form_Settings_Tab_Locations_FolderOnly,
            STR_Form_Settings_Tab_Locations_IntelliScan,
            STR_Form_Settings_Tab_Connection_Caption,
            STR_Form_Settings_Tab_Connection_DirectConnectText,
            STR_Form_Settings_Tab_Connection_AutoProxyText,
            STR_Form_Settings_Tab_Connection_ManualProxyText,
            STR_Form_Settings_Tab_Connection_Address,
            STR_Form_Settings_Tab_Connection_Port,
            STR_Form_Settings_Tab_Connection_Username,
            STR_Form_Settings_Tab_Connection_Test_Caption,
            STR_Form_Settings_Tab_Connection_Test_Error_Message,
            STR_Form_Settings_Tab_Connection_Test_Error_Message_Caption,
            STR_Form_Settings_Tab_Connection_Test_Success_Message,
            STR_Form_Settings_Tab_Connection_Test_Success_Message_Caption,
            STR_Form_Settings_Tab_Connection_Password,
            STR_Form_Settings_Tab_Connection_Domain,
            STR_Form_Settings_Tab_Connection_Optional,
            STR_Form_Settings_Tab_Advanced_Caption,
            STR_Form_Settings_Tab_Advanced_SystemTray,
            STR_Form_Settings_Tab_Advanced_CloseIfNoUpdatesText,
            STR_Form_Settings_Tab_Advanced_AutostartText,
            STR_Form_Settings_Toggle_On,
            STR_Form_Settings_Toggle_Off,
            STR_Form_Settings_Open_Download_Folder_Doesnt_Exist_Message,
            STR_Form_Settings_Open_Download_Folder_Error_Message,
            STR_Form_Settings_Open_Download_Folder_Error_Caption,
            STR_Form_ScanComplete_Message_CloseMinimizeOrCancel,
            STR_Form_ScanComplete_Title_ScanComplete,
            STR_Form_ScanComplete_Button_Minimize,
            STR_Form_ScanComplete_Button_Quit,
            STR_Form_ScanComplete_Button_Cancel,
            STR_Form_WellaVioAppUpdate_Caption,
            STR_Form_WellaVioAppUpdate_DownloadFinished,
            STR_Form_WellaVioAppUpdate_Starting,
            STR_Form_WellaVioAppUpdate_Downloading,
            STR_Form_WellaVioAppUpdate_RunningInstaller,
            STR_Form_WellaVioAppUpdate_Failed,
            STR_Form_WellaVioAppUpdate_DownloadFailed,
            STR_Form_WellaVioAppUpdate_Cancel,
            STR_Form_ProgramIgnoreQuestions_Caption,
            STR_Form_ProgramIgnoreQuestions_Prompt,
            STR_Form_ProgramIgnoreQuestions_ProgramTitle,
            STR_Form_ProgramIgnoreQuestions_ProgramText,
            STR_Form_ProgramIgnoreQuestions_UpdateTitle,
            STR_Form_ProgramIgnoreQuestions_UpdateText,
            STR_Form_ProgramIgnoreQuestions_OK,
            STR_Form_ProgramIgnoreQuestions_Cancel,
            STR_Form_Settings_Tab_Background_Scanning_Windows_Startup,
            STR_Form_Settings_Tab_Background_Scanning_Windows_Title,
            STR_Form_Settings_Tab_Background_Scanning_Start_Background,
            STR_Form_Settings_Tab_Background_Scanning_Scheduling,
            STR_Form_Settings_Tab_Background_Scanning_Scan_Daily,
            STR_Form_Settings_Tab_Background_Scanning_Background_Update_Check,
            STR_Form_DownloadMultiple_Status_Download_Progress,
            STR_Form_DownloadMultiple_Status_Download_Completed,
            STR_Form_DownloadMultiple_Status_Download_Failed,
            STR_Form_DownloadMultiple_Form_Caption,
            STR_Form_DownloadMultiple_Select_All,
            STR_Form_DownloadMultiple_Select_None,
            STR_Form_DownloadMultiple_Download_Button,
            STR_Form_DownloadMultiple_Close_Button,
            STR_Colour_Black,
            STR_Colour_Blue,
            STR_Colour_Brown,
            STR_Colour_Default,
            STR_Colour_Green,
            STR_Colour_Lime,
            STR_Colour_Magenta,
            STR_Colour_Orange,
            STR_Colour_Pink,
            STR_Colour_Purple,
            STR_Colour_Red,
            STR_Colour_Silver,
            STR_Colour_Teal,
            STR_Colour_White,
            STR_Colour_Yellow,
            STR_UpdateProgram_Download_Subfolder,
        }
        #endregion

        /// <summary>
        /// Keyed by culture name such as "de-DE"; every culture in SupportedCultures needs an entry
        /// here, or GetString throws KeyNotFoundException while that culture is current.
        /// </summary>
        private static Dictionary<string, System.Resources.ResourceManager> resourceManagers;
        /// <summary>
        /// The fixed whitelist for every culture check; CultureInfo equality means a regional
        /// variant such as en-GB does not count as en-US.
        /// </summary>
        public static CultureInfo[] SupportedCultures { get; private set; }

        #region Public Methods
        /// <summary>
        /// Static field initializers run before the static constructor body, so this exists, empty,
        /// when SetInitialCulture may call SetCurrentCulture. One key holds one subscriber at a
        /// time, and the concurrent dictionary lets threads subscribe while a culture change is
        /// enumerating it.
        /// </summary>
        private static ConcurrentDictionary<string, ILocalizedContent> localizedContentSubscribers = new ConcurrentDictionary<string, ILocalizedContent>();

        /// <summary>
        /// Order matters: both lookups must be filled before SetInitialCulture, which checks
        /// SupportedCultures and may call SetCurrentCulture. Any exception here, such as a
        /// DefaultCulture outside the list, surfaces as a TypeInitializationException on the first
        /// use of the class.
        /// </summary>
        static ResourceManager()
        {
            resourceManagers = new Dictionary<string, System.Resources.ResourceManager>();
            resourceManagers.Add("en-US", Localization.ResourceManager);
            resourceManagers.Add("de-DE", Localization_de_DE.ResourceManager);
            resourceManagers.Add("es-ES", Localization_es_ES.ResourceManager);
            resourceManagers.Add("fr-FR", Localization_fr_FR.ResourceManager);
            resourceManagers.Add("it-IT", Localization_it_IT.ResourceManager);
            resourceManagers.Add("ja-JP", Localization_ja_JP.ResourceManager);
            resourceManagers.Add("pl-PL", Localization_pl_PL.ResourceManager);

            SupportedCultures = new CultureInfo[] { new CultureInfo("en-US"), new CultureInfo("de-DE"), new CultureInfo("es-ES"), new CultureInfo("fr-FR"), new CultureInfo("it-IT"), new CultureInfo("ja-JP"), new CultureInfo("pl-PL") };

            SetInitialCulture();
        }

        /// <summary>
        /// Priority is the saved setting if supported, else the default; with no saved setting, the
        /// installed UI culture if supported, else the default. Example: no saved culture on a
        /// ja-JP system gives ja-JP, while a saved pt-BR goes straight to DefaultCulture without
        /// trying the system culture.
        /// </summary>
        private static void SetInitialCulture()
        {
            CultureInfo systemCulture  = CultureInfo.InstalledUICulture;
            // Settings are read from the registry during type initialization, so a Load that
            // throws also fails initialization of this class.
            ISettingRepository settingRepository = new RegistrySettingRepository();
            Setting setting = settingRepository.Load();
            CultureInfo setCulture = setting.Culture;
            if(setCulture==null)
            {
                if(SupportedCultures.Contains(systemCulture))
                {
                    // Assigned directly rather than through SetCurrentCulture, so no subscriber is
                    // notified and oldCurrentCulture stays null until the first SetCurrentCulture.
                    currentCulture =  systemCulture;
                    return;
                }
                else
                {
                    // SetCurrentCulture throws if ApplicationManager.DefaultCulture is not one of
                    // the seven names; its notification reaches nobody because nothing can
                    // subscribe before type initialization ends, and it leaves oldCurrentCulture
                    // null.
                    SetCurrentCulture(new CultureInfo(ApplicationManager.DefaultCulture));
                    return;
                }
            }
            else
            {
                if(SupportedCultures.Contains(setCulture))
                {
                    currentCulture = setCulture;
                    return;
                }
                else
                {
                    SetCurrentCulture(new CultureInfo(ApplicationManager.DefaultCulture));
                    return;
                }
            }
        }

        /// <summary>
        /// Subscribers are called synchronously on the thread that changed the culture, in
        /// enumeration order; one that throws stops the rest, and the exception reaches the caller
        /// of SetCurrentCulture or RollbackCurrentCulture.
        /// </summary>
        private static void OnCultureChanged(CultureInfo oldCulture, CultureInfo newCulture)
        {
            if (localizedContentSubscribers != null)
            {
                foreach(KeyValuePair<string, ILocalizedContent> pair in localizedContentSubscribers)
                {
                    if (pair.Value != null)
                        pair.Value.UpdateContent(oldCulture, newCulture);
                }
            }
        }

        /// <summary>
        /// Set on every branch of SetInitialCulture, so it is never null once the static
        /// constructor has finished.
        /// </summary>
        private static CultureInfo currentCulture;
        /// <summary>
        /// The culture active before the most recent SetCurrentCulture; RollbackCurrentCulture
        /// reads it but never changes it.
        /// </summary>
        private static CultureInfo oldCurrentCulture;

        public static CultureInfo CurrentCulture
        {
            get
            {
                return currentCulture;
            }
        }

        /// <summary>
        /// Records the previous culture for rollback, then notifies subscribers, even when the
        /// culture given is already current. An unsupported culture throws and leaves both fields
        /// unchanged. Nothing is written to the registry here.
        /// </summary>
        public static void SetCurrentCulture(CultureInfo culture)
        {
            if(SupportedCultures.Contains(culture))
            {
                CultureInfo oldCulture = currentCulture;
                currentCulture = culture;
                oldCurrentCulture = oldCulture;
                OnCultureChanged(oldCulture, currentCulture);
            }
            else
            {
                throw new InvalidOperationException("Selected culture is not supported.");
            }
        }

        /// <summary>
        /// Only one level deep and repeatable: starting at en-US, SetCurrentCulture(de-DE) then a
        /// rollback gives en-US, and a second rollback gives en-US again. With no earlier
        /// SetCurrentCulture the null fallback keeps the current culture, yet subscribers are still
        /// called with identical old and new values.
        /// </summary>
        public static void RollbackCurrentCulture()
        {
            CultureInfo oldCulture = currentCulture;
            currentCulture = oldCurrentCulture ?? oldCulture;
            OnCultureChanged(oldCulture, currentCulture);
        }
        #endregion Public Methods

        /// <summary>
        /// With fr-FR current, TextString.STR_Form_Main_Title is read under the key
        /// "STR_Form_Main_Title" from the fr-FR manager.
        /// </summary>
        public static string GetString(ResourceManager.TextString textString)
        {
            System.Resources.ResourceManager resourceManager = resourceManagers[CurrentCulture.Name];
            return resourceManager.GetString(textString.ToString());
        }

        /// <summary>
        /// Subscribes an object to be notified when the culture is changed globally.
        /// </summary>
        /// <param name="content">The object that will be notified.</param>
        public static void Subscribe(ILocalizedContent content)
        {
            // Null content is ignored without any log entry.
            if (content != null)
            {
                if (!localizedContentSubscribers.ContainsKey(content.Key))
                {
                    localizedContentSubscribers.TryAdd(content.Key, content);
                }
                else
                {
                    // A duplicate key is logged, then the new object replaces the stored one, so
                    // the earlier subscriber stops receiving notifications; TryUpdate swaps only
                    // if the stored value is still the one just read.
                    Exceptionless.ExceptionlessClient.Default.SubmitLog("WellaVio.AppManager.Core.Resources.ResourceManager", string.Format("Content with duplicate key subscribed to ResourceManager. Key: {0} Type: {1}", content.Key, content.GetType().FullName));
                    ILocalizedContent existingContent = null;
                    if (localizedContentSubscribers.TryGetValue(content.Key, out existingContent))
                    {
                        localizedContentSubscribers.TryUpdate(content.Key, content, existingContent);
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes an object from receiving culture change notifications.
        /// </summary>
        /// <param name="content">The object being unsubscribed.</param>
        public static void Unsubscribe(ILocalizedContent content)
        {
            if (content != null)
            {
                // Removes whatever is stored under content.Key, even a different object that took
                // the key through a duplicate Subscribe; an unknown key does nothing.
                if (localizedContentSubscribers.ContainsKey(content.Key))
                {
                    ILocalizedContent removedContent = null;
                    localizedContentSubscribers.TryRemove(content.Key, out removedContent);
                }
            }
        }
    }
}
