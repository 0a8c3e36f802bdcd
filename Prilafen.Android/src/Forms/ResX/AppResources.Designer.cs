namespace Prilafen.Android.Forms.ResX
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AppResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AppResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Prilafen.Android.Forms.ResX.AppResources", typeof(AppResources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string PartyOptionsSettingsAddNewMembersRestrictionAdmins => ResourceManager.GetString("PartyOptionsSettingsAddNewMembersRestrictionAdmins", resourceCulture);

        internal static string PartyOptionsSettingsAddNewMembersRestrictionEveryone => ResourceManager.GetString("PartyOptionsSettingsAddNewMembersRestrictionEveryone", resourceCulture);

        internal static string PartyOptionsSettingsAddNewMembersRestrictionLabel => ResourceManager.GetString("PartyOptionsSettingsAddNewMembersRestrictionLabel", resourceCulture);

        internal static string PartyOptionsSettingsAllMembersAreAdminsLabel => ResourceManager.GetString("PartyOptionsSettingsAllMembersAreAdminsLabel", resourceCulture);

        internal static string PartyOptionsSettingsAllMembersAreAdminsSwitch => ResourceManager.GetString("PartyOptionsSettingsAllMembersAreAdminsSwitch", resourceCulture);

        internal static string PartyOptionsSettingsConvertToExtendedParty => ResourceManager.GetString("PartyOptionsSettingsConvertToExtendedParty", resourceCulture);

        internal static string PartyOptionsSettingsError => ResourceManager.GetString("PartyOptionsSettingsError", resourceCulture);

        internal static string PartyOptionsSettingsErrorDescription => ResourceManager.GetString("PartyOptionsSettingsErrorDescription", resourceCulture);

        internal static string PartyOptionsSettingsErrorExtendedParty => ResourceManager.GetString("PartyOptionsSettingsErrorExtendedParty", resourceCulture);

        internal static string PartyOptionsSettingsErrorExtendedPartyDescription => ResourceManager.GetString("PartyOptionsSettingsErrorExtendedPartyDescription", resourceCulture);

        internal static string PartyOptionsSettingsGroupTypeLabel => ResourceManager.GetString("PartyOptionsSettingsGroupTypeLabel", resourceCulture);

        internal static string PartyOptionsSettingsGroupTypePrivate => ResourceManager.GetString("PartyOptionsSettingsGroupTypePrivate", resourceCulture);

        internal static string PartyOptionsSettingsGroupTypePublic => ResourceManager.GetString("PartyOptionsSettingsGroupTypePublic", resourceCulture);

        internal static string PartyOptionsSettingsNotSettingsAvailable => ResourceManager.GetString("PartyOptionsSettingsNotSettingsAvailable", resourceCulture);

        internal static string PartyOptionsSettingsOk => ResourceManager.GetString("PartyOptionsSettingsOk", resourceCulture);

        internal static string PartyOptionsSettingsPreferenceUpdateFailed => ResourceManager.GetString("PartyOptionsSettingsPreferenceUpdateFailed", resourceCulture);

        internal static string PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning => ResourceManager.GetString("PartyOptionsSettingsPreferenceUpdateFailedServiceNotRunning", resourceCulture);

        internal static string PartyOptionsSettingsPreferenceUpdateFailedTitle => ResourceManager.GetString("PartyOptionsSettingsPreferenceUpdateFailedTitle", resourceCulture);

        internal static string PartyOptionsSettingsSignMessages => ResourceManager.GetString("PartyOptionsSettingsSignMessages", resourceCulture);

        internal static string PartyOptionsSettingsTitle => ResourceManager.GetString("PartyOptionsSettingsTitle", resourceCulture);

        internal static string ExportConvoPastHour => ResourceManager.GetString("ExportConvoPastHour", resourceCulture);

        internal static string ExportConvoPast6Hours => ResourceManager.GetString("ExportConvoPast6Hours", resourceCulture);

        internal static string ExportConvoPast12Hours => ResourceManager.GetString("ExportConvoPast12Hours", resourceCulture);

        internal static string ExportConvoPastDay => ResourceManager.GetString("ExportConvoPastDay", resourceCulture);

        internal static string ExportConvoPast4Days => ResourceManager.GetString("ExportConvoPast4Days", resourceCulture);

        internal static string ExportConvoPastWeek => ResourceManager.GetString("ExportConvoPastWeek", resourceCulture);

        internal static string ExportConvoPastTwoWeeks => ResourceManager.GetString("ExportConvoPastTwoWeeks", resourceCulture);

        internal static string ExportConvoPastMonth => ResourceManager.GetString("ExportConvoPastMonth", resourceCulture);

        internal static string ExportConvoPast3Months => ResourceManager.GetString("ExportConvoPast3Months", resourceCulture);

        internal static string ExportConvoPast6Months => ResourceManager.GetString("ExportConvoPast6Months", resourceCulture);

        internal static string ExportConvoPastYear => ResourceManager.GetString("ExportConvoPastYear", resourceCulture);

        internal static string ExportConvo2Years => ResourceManager.GetString("ExportConvo2Years", resourceCulture);

        internal static string ExportConvoEverything => ResourceManager.GetString("ExportConvoEverything", resourceCulture);

        internal static string ExportConvoOptions => ResourceManager.GetString("ExportConvoOptions", resourceCulture);

        internal static string ExportConvoImages => ResourceManager.GetString("ExportConvoImages", resourceCulture);

        internal static string ExportConvoAudio => ResourceManager.GetString("ExportConvoAudio", resourceCulture);

        internal static string ExportConvoVideos => ResourceManager.GetString("ExportConvoVideos", resourceCulture);

        internal static string ExportConvoFiles => ResourceManager.GetString("ExportConvoFiles", resourceCulture);

        internal static string ExportConvoExport => ResourceManager.GetString("ExportConvoExport", resourceCulture);

        internal static string ExportConvoCancel => ResourceManager.GetString("ExportConvoCancel", resourceCulture);

        internal static string ExportConvoCanceling => ResourceManager.GetString("ExportConvoCanceling", resourceCulture);

        internal static string ExportConvoExportLength => ResourceManager.GetString("ExportConvoExportLength", resourceCulture);

        internal static string ExportConvoSelectExportLength => ResourceManager.GetString("ExportConvoSelectExportLength", resourceCulture);

        internal static string ExportConvoShare => ResourceManager.GetString("ExportConvoShare", resourceCulture);

        internal static string ExportConvoFailed => ResourceManager.GetString("ExportConvoFailed", resourceCulture);

        internal static string ExportConvoSuccess => ResourceManager.GetString("ExportConvoSuccess", resourceCulture);
    }
}
