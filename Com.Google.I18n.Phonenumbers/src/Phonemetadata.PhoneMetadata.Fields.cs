/*
 * Declares the static JNI lookup slots for the PhoneMetadata wrapper. The Register attribute binds
 * it to the Java class com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata, and
 * DoNotGenerateAcw tells the Xamarin.Android build not to emit an Android callable wrapper for it.
 * Besides one class handle, the slots come in pairs for each Java member: an IntPtr named id_ and
 * a Delegate named cb_. The Java member name and its JNI parameter descriptor are folded into each
 * field name. Every field is static, so one set is shared by all PhoneMetadata instances, and each
 * starts as IntPtr.Zero or null.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.IO;
namespace Com.Google.I18n.Phonenumbers
{
    public sealed partial class Phonemetadata : Java.Lang.Object
    {
        [Register("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata", DoNotGenerateAcw = true)]
        public partial class PhoneMetadata : Java.Lang.Object, IExternalizable
        {
            /// <summary>
            /// Internal rather than private, so code elsewhere in this assembly can reach it; every
            /// other field here is private. Being a static IntPtr, it starts as IntPtr.Zero and
            /// holds a single class reference for all instances.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// The constructor slot has no cb_ partner. A Java constructor cannot be overridden, so
            /// there is no override for a callback delegate to route to, and only the ID slot
            /// exists.
            /// </summary>
            private static IntPtr id_ctor;
            /// <summary>
            /// Typed as plain Delegate rather than a specific delegate type, so one field type fits
            /// callbacks of any signature. getCarrierSpecific takes no arguments, which is why its
            /// name has no descriptor suffix, unlike the setter slots further down.
            /// </summary>
            private static Delegate cb_getCarrierSpecific;
            private static IntPtr id_getCarrierSpecific;
            /// <summary>
            /// Pairs with setCountryCode_I further down. The _I suffix there is the JNI descriptor
            /// letter for a single Java int parameter.
            /// </summary>
            private static Delegate cb_getCountryCode;
            private static IntPtr id_getCountryCode;
            private static Delegate cb_getEmergency;
            private static IntPtr id_getEmergency;
            private static Delegate cb_getFixedLine;
            private static IntPtr id_getFixedLine;
            private static Delegate cb_getGeneralDesc;
            private static IntPtr id_getGeneralDesc;
            /// <summary>
            /// The has* pairs run from here through hasVoip in alphabetical order of the property
            /// name, and then the listing returns to getters with getId. Declaration order has no
            /// effect here, because static field order only matters for initializers and none of
            /// these fields has one.
            /// </summary>
            private static Delegate cb_hasCarrierSpecific;
            private static IntPtr id_hasCarrierSpecific;
            private static Delegate cb_hasCountryCode;
            private static IntPtr id_hasCountryCode;
            private static Delegate cb_hasEmergency;
            private static IntPtr id_hasEmergency;
            private static Delegate cb_hasFixedLine;
            private static IntPtr id_hasFixedLine;
            private static Delegate cb_hasGeneralDesc;
            private static IntPtr id_hasGeneralDesc;
            /// <summary>
            /// hasId pairs with getId and setId_Ljava_lang_String_. In that suffix the descriptor
            /// Ljava/lang/String; has been flattened, with its slashes and trailing semicolon
            /// turned into underscores.
            /// </summary>
            private static Delegate cb_hasId;
            private static IntPtr id_hasId;
            private static Delegate cb_hasInternationalPrefix;
            private static IntPtr id_hasInternationalPrefix;
            private static Delegate cb_hasLeadingDigits;
            private static IntPtr id_hasLeadingDigits;
            private static Delegate cb_hasLeadingZeroPossible;
            private static IntPtr id_hasLeadingZeroPossible;
            private static Delegate cb_hasMainCountryForCode;
            private static IntPtr id_hasMainCountryForCode;
            private static Delegate cb_hasMobile;
            private static IntPtr id_hasMobile;
            private static Delegate cb_hasMobileNumberPortableRegion;
            private static IntPtr id_hasMobileNumberPortableRegion;
            private static Delegate cb_hasNationalPrefix;
            private static IntPtr id_hasNationalPrefix;
            private static Delegate cb_hasNationalPrefixForParsing;
            private static IntPtr id_hasNationalPrefixForParsing;
            private static Delegate cb_hasNationalPrefixTransformRule;
            private static IntPtr id_hasNationalPrefixTransformRule;
            private static Delegate cb_hasNoInternationalDialling;
            private static IntPtr id_hasNoInternationalDialling;
            private static Delegate cb_hasPager;
            private static IntPtr id_hasPager;
            private static Delegate cb_hasPersonalNumber;
            private static IntPtr id_hasPersonalNumber;
            private static Delegate cb_hasPreferredExtnPrefix;
            private static IntPtr id_hasPreferredExtnPrefix;
            private static Delegate cb_hasPreferredInternationalPrefix;
            private static IntPtr id_hasPreferredInternationalPrefix;
            private static Delegate cb_hasPremiumRate;
            private static IntPtr id_hasPremiumRate;
            private static Delegate cb_hasSameMobileAndFixedLinePattern;
            private static IntPtr id_hasSameMobileAndFixedLinePattern;
            private static Delegate cb_hasSharedCost;
            private static IntPtr id_hasSharedCost;
            private static Delegate cb_hasShortCode;
            private static IntPtr id_hasShortCode;
            private static Delegate cb_hasStandardRate;
            private static IntPtr id_hasStandardRate;
            private static Delegate cb_hasTollFree;
            private static IntPtr id_hasTollFree;
            private static Delegate cb_hasUan;
            private static IntPtr id_hasUan;
            private static Delegate cb_hasVoicemail;
            private static IntPtr id_hasVoicemail;
            private static Delegate cb_hasVoip;
            private static IntPtr id_hasVoip;
            private static Delegate cb_getId;
            private static IntPtr id_getId;
            private static Delegate cb_getInternationalPrefix;
            private static IntPtr id_getInternationalPrefix;
            /// <summary>
            /// The is* slots cover boolean properties. Each has a matching set*_Z pair, Z being the
            /// JNI descriptor letter for boolean. LeadingZeroPossible, MainCountryForCode,
            /// MobileNumberPortableRegion and SameMobileAndFixedLinePattern also each have a has*
            /// pair and a clear* pair.
            /// </summary>
            private static Delegate cb_isLeadingZeroPossible;
            private static IntPtr id_isLeadingZeroPossible;
            private static Delegate cb_isMainCountryForCode;
            private static IntPtr id_isMainCountryForCode;
            private static Delegate cb_isMobileNumberPortableRegion;
            private static IntPtr id_isMobileNumberPortableRegion;
            private static Delegate cb_isSameMobileAndFixedLinePattern;
            private static IntPtr id_isSameMobileAndFixedLinePattern;
            /// <summary>
            /// Unlike the boolean slots just above, getLeadingDigits pairs with a String setter and
            /// a has* slot but has no clear* slot.
            /// </summary>
            private static Delegate cb_getLeadingDigits;
            private static IntPtr id_getLeadingDigits;
            private static Delegate cb_getMainCountryForCode;
            private static IntPtr id_getMainCountryForCode;
            private static Delegate cb_getMobile;
            private static IntPtr id_getMobile;
            private static Delegate cb_getNationalPrefix;
            private static IntPtr id_getNationalPrefix;
            private static Delegate cb_getNationalPrefixForParsing;
            private static IntPtr id_getNationalPrefixForParsing;
            private static Delegate cb_getNationalPrefixTransformRule;
            private static IntPtr id_getNationalPrefixTransformRule;
            private static Delegate cb_getNoInternationalDialling;
            private static IntPtr id_getNoInternationalDialling;
            private static Delegate cb_getPager;
            private static IntPtr id_getPager;
            private static Delegate cb_getPersonalNumber;
            private static IntPtr id_getPersonalNumber;
            private static Delegate cb_getPreferredExtnPrefix;
            private static IntPtr id_getPreferredExtnPrefix;
            private static Delegate cb_getPreferredInternationalPrefix;
            private static IntPtr id_getPreferredInternationalPrefix;
            private static Delegate cb_getPremiumRate;
            private static IntPtr id_getPremiumRate;
            private static Delegate cb_getSharedCost;
            private static IntPtr id_getSharedCost;
            private static Delegate cb_getShortCode;
            private static IntPtr id_getShortCode;
            private static Delegate cb_getStandardRate;
            private static IntPtr id_getStandardRate;
            private static Delegate cb_getTollFree;
            private static IntPtr id_getTollFree;
            private static Delegate cb_getUan;
            private static IntPtr id_getUan;
            private static Delegate cb_getVoicemail;
            private static IntPtr id_getVoicemail;
            private static Delegate cb_getVoip;
            private static IntPtr id_getVoip;
            /// <summary>
            /// The add* slots take a Phonemetadata$NumberFormat, written as
            /// Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_. The $ of the nested Java
            /// class is flattened to an underscore just like the package slashes, so the field name
            /// alone cannot tell a nested class from a package segment.
            /// </summary>
            private static Delegate cb_addIntlNumberFormat_Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_;
            private static IntPtr id_addIntlNumberFormat_Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_;
            private static Delegate cb_addNumberFormat_Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_;
            private static IntPtr id_addNumberFormat_Lcom_google_i18n_phonenumbers_Phonemetadata_NumberFormat_;
            /// <summary>
            /// Only nine clear* slots exist: intlNumberFormat plus eight properties. Other
            /// properties, such as mobile or countryCode, have has, get and set slots but no clear
            /// slot, and numberFormat has an add slot without a clear slot.
            /// </summary>
            private static Delegate cb_clearIntlNumberFormat;
            private static IntPtr id_clearIntlNumberFormat;
            private static Delegate cb_clearLeadingZeroPossible;
            private static IntPtr id_clearLeadingZeroPossible;
            private static Delegate cb_clearMainCountryForCode;
            private static IntPtr id_clearMainCountryForCode;
            private static Delegate cb_clearMobileNumberPortableRegion;
            private static IntPtr id_clearMobileNumberPortableRegion;
            private static Delegate cb_clearNationalPrefix;
            private static IntPtr id_clearNationalPrefix;
            private static Delegate cb_clearNationalPrefixTransformRule;
            private static IntPtr id_clearNationalPrefixTransformRule;
            private static Delegate cb_clearPreferredExtnPrefix;
            private static IntPtr id_clearPreferredExtnPrefix;
            private static Delegate cb_clearPreferredInternationalPrefix;
            private static IntPtr id_clearPreferredInternationalPrefix;
            private static Delegate cb_clearSameMobileAndFixedLinePattern;
            private static IntPtr id_clearSameMobileAndFixedLinePattern;
            /// <summary>
            /// getIntlNumberFormat_I and getNumberFormat_I each take one Java int argument. They
            /// sit beside intlNumberFormatSize, numberFormatSize, intlNumberFormats and
            /// numberFormats, which take no arguments.
            /// </summary>
            private static Delegate cb_getIntlNumberFormat_I;
            private static IntPtr id_getIntlNumberFormat_I;
            private static Delegate cb_getNumberFormat_I;
            private static IntPtr id_getNumberFormat_I;
            private static Delegate cb_intlNumberFormatSize;
            private static IntPtr id_intlNumberFormatSize;
            private static Delegate cb_intlNumberFormats;
            private static IntPtr id_intlNumberFormats;
            /// <summary>
            /// Apart from id_ctor, this is the only id_ field without a matching cb_ field, so
            /// nothing here holds a callback for it.
            /// </summary>
            private static IntPtr id_newBuilder;
            private static Delegate cb_numberFormatSize;
            private static IntPtr id_numberFormatSize;
            private static Delegate cb_numberFormats;
            private static IntPtr id_numberFormats;
            /// <summary>
            /// readExternal and writeExternal carry the Java Externalizable methods behind the
            /// IExternalizable interface this class implements. The suffixes Ljava_io_ObjectInput_
            /// and Ljava_io_ObjectOutput_ are the flattened descriptors of their single stream
            /// parameter.
            /// </summary>
            private static Delegate cb_readExternal_Ljava_io_ObjectInput_;
            private static IntPtr id_readExternal_Ljava_io_ObjectInput_;
            /// <summary>
            /// Sixteen setters take a Phonemetadata$PhoneNumberDesc: carrierSpecific, emergency,
            /// fixedLine, generalDesc, mobile, noInternationalDialling, pager, personalNumber,
            /// premiumRate, sharedCost, shortCode, standardRate, tollFree, uan, voicemail and voip.
            /// Each has matching get* and has* slots.
            /// </summary>
            private static Delegate cb_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            /// <summary>
            /// setCountryCode_I is the only setter here that takes an int. Every other setter takes
            /// a PhoneNumberDesc, a String or a boolean.
            /// </summary>
            private static Delegate cb_setCountryCode_I;
            private static IntPtr id_setCountryCode_I;
            private static Delegate cb_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            /// <summary>
            /// Eight setters take a java.lang.String: id, internationalPrefix, leadingDigits,
            /// nationalPrefix, nationalPrefixForParsing, nationalPrefixTransformRule,
            /// preferredExtnPrefix and preferredInternationalPrefix.
            /// </summary>
            private static Delegate cb_setId_Ljava_lang_String_;
            private static IntPtr id_setId_Ljava_lang_String_;
            private static Delegate cb_setInternationalPrefix_Ljava_lang_String_;
            private static IntPtr id_setInternationalPrefix_Ljava_lang_String_;
            private static Delegate cb_setLeadingDigits_Ljava_lang_String_;
            private static IntPtr id_setLeadingDigits_Ljava_lang_String_;
            /// <summary>
            /// Four setters take a boolean, shown by the _Z suffix. Each pairs with an is* getter,
            /// a has* slot and a clear* slot.
            /// </summary>
            private static Delegate cb_setLeadingZeroPossible_Z;
            private static IntPtr id_setLeadingZeroPossible_Z;
            private static Delegate cb_setMainCountryForCode_Z;
            private static IntPtr id_setMainCountryForCode_Z;
            private static Delegate cb_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setMobileNumberPortableRegion_Z;
            private static IntPtr id_setMobileNumberPortableRegion_Z;
            private static Delegate cb_setNationalPrefix_Ljava_lang_String_;
            private static IntPtr id_setNationalPrefix_Ljava_lang_String_;
            private static Delegate cb_setNationalPrefixForParsing_Ljava_lang_String_;
            private static IntPtr id_setNationalPrefixForParsing_Ljava_lang_String_;
            private static Delegate cb_setNationalPrefixTransformRule_Ljava_lang_String_;
            private static IntPtr id_setNationalPrefixTransformRule_Ljava_lang_String_;
            private static Delegate cb_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setPreferredExtnPrefix_Ljava_lang_String_;
            private static IntPtr id_setPreferredExtnPrefix_Ljava_lang_String_;
            private static Delegate cb_setPreferredInternationalPrefix_Ljava_lang_String_;
            private static IntPtr id_setPreferredInternationalPrefix_Ljava_lang_String_;
            private static Delegate cb_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            /// <summary>
            /// The last boolean setter. Its property's has*, is* and clear* slots appear in the
            /// earlier groups, so all four slots for one property are spread across the listing
            /// rather than kept together.
            /// </summary>
            private static Delegate cb_setSameMobileAndFixedLinePattern_Z;
            private static IntPtr id_setSameMobileAndFixedLinePattern_Z;
            private static Delegate cb_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static Delegate cb_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            private static IntPtr id_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_;
            /// <summary>
            /// The final pair in the listing. Like every field above, it stays null or IntPtr.Zero
            /// unless something assigns it, since none of these fields has an initializer.
            /// </summary>
            private static Delegate cb_writeExternal_Ljava_io_ObjectOutput_;
            private static IntPtr id_writeExternal_Ljava_io_ObjectOutput_;
        }
    }
}
