using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata
	{
		public partial class PhoneMetadataCollection
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadataCollection']/method[@name='addMetadata' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneMetadata']]"
			[Register ("addMetadata", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;", "GetAddMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection AddMetadata (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata p0)
			{
				if (id_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_ == IntPtr.Zero)
					id_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_ = JNIEnv.GetMethodID (class_ref, "addMetadata", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (JNIEnv.CallObjectMethod (Handle, id_addMetadata_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneMetadata_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadataCollection> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMetadata", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadataCollection;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
