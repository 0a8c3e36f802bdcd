using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata
	{
		public partial class PhoneMetadata
		{
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PhoneMetadata); }
			}

			protected PhoneMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

#pragma warning disable 0169
			static Delegate GetHasNationalPrefixHandler ()
			{
				if (cb_hasNationalPrefix == null)
					cb_hasNationalPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasNationalPrefix);
				return cb_hasNationalPrefix;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='isLeadingZeroPossible' and count(parameter)=0]"
			public virtual unsafe bool IsLeadingZeroPossible {
				[Register ("isLeadingZeroPossible", "()Z", "GetIsLeadingZeroPossibleHandler")]
				get {
					if (id_isLeadingZeroPossible == IntPtr.Zero)
						id_isLeadingZeroPossible = JNIEnv.GetMethodID (class_ref, "isLeadingZeroPossible", "()Z");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallBooleanMethod (Handle, id_isLeadingZeroPossible);
						else
							return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLeadingZeroPossible", "()Z"));
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='getIntlNumberFormat' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getIntlNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetGetIntlNumberFormat_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat GetIntlNumberFormat (int p0)
			{
				if (id_getIntlNumberFormat_I == IntPtr.Zero)
					id_getIntlNumberFormat_I = JNIEnv.GetMethodID (class_ref, "getIntlNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_getIntlNumberFormat_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIntlNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='getNumberFormat' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;", "GetGetNumberFormat_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat GetNumberFormat (int p0)
			{
				if (id_getNumberFormat_I == IntPtr.Zero)
					id_getNumberFormat_I = JNIEnv.GetMethodID (class_ref, "getNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallObjectMethod (Handle, id_getNumberFormat_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.NumberFormat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberFormat", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$NumberFormat;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setCarrierSpecific' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetCarrierSpecific (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setCarrierSpecific_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCarrierSpecific", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetCountryCode_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetCountryCode (int p0)
			{
				if (id_setCountryCode_I == IntPtr.Zero)
					id_setCountryCode_I = JNIEnv.GetMethodID (class_ref, "setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setCountryCode_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCountryCode", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setEmergency' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setEmergency", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetEmergency (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setEmergency", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setEmergency_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEmergency", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setFixedLine' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setFixedLine", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetFixedLine (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setFixedLine", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setFixedLine_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFixedLine", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setGeneralDesc' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setGeneralDesc", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetGeneralDesc (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setGeneralDesc", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setGeneralDesc_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGeneralDesc", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetId (string p0)
			{
				if (id_setId_Ljava_lang_String_ == IntPtr.Zero)
					id_setId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setId", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setInternationalPrefix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetInternationalPrefix_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetInternationalPrefix (string p0)
			{
				if (id_setInternationalPrefix_Ljava_lang_String_ == IntPtr.Zero)
					id_setInternationalPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setInternationalPrefix_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setLeadingDigits' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLeadingDigits", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetLeadingDigits_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetLeadingDigits (string p0)
			{
				if (id_setLeadingDigits_Ljava_lang_String_ == IntPtr.Zero)
					id_setLeadingDigits_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLeadingDigits", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setLeadingDigits_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLeadingDigits", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setLeadingZeroPossible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLeadingZeroPossible", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetLeadingZeroPossible_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetLeadingZeroPossible (bool p0)
			{
				if (id_setLeadingZeroPossible_Z == IntPtr.Zero)
					id_setLeadingZeroPossible_Z = JNIEnv.GetMethodID (class_ref, "setLeadingZeroPossible", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setLeadingZeroPossible_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLeadingZeroPossible", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setMainCountryForCode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMainCountryForCode", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetMainCountryForCode_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetMainCountryForCode (bool p0)
			{
				if (id_setMainCountryForCode_Z == IntPtr.Zero)
					id_setMainCountryForCode_Z = JNIEnv.GetMethodID (class_ref, "setMainCountryForCode", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setMainCountryForCode_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMainCountryForCode", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setMobile' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setMobile", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetMobile (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setMobile", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setMobile_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMobile", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setMobileNumberPortableRegion' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMobileNumberPortableRegion", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetMobileNumberPortableRegion_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetMobileNumberPortableRegion (bool p0)
			{
				if (id_setMobileNumberPortableRegion_Z == IntPtr.Zero)
					id_setMobileNumberPortableRegion_Z = JNIEnv.GetMethodID (class_ref, "setMobileNumberPortableRegion", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setMobileNumberPortableRegion_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMobileNumberPortableRegion", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setNationalPrefix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetNationalPrefix_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetNationalPrefix (string p0)
			{
				if (id_setNationalPrefix_Ljava_lang_String_ == IntPtr.Zero)
					id_setNationalPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setNationalPrefix_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setNationalPrefixForParsing' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNationalPrefixForParsing", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetNationalPrefixForParsing_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetNationalPrefixForParsing (string p0)
			{
				if (id_setNationalPrefixForParsing_Ljava_lang_String_ == IntPtr.Zero)
					id_setNationalPrefixForParsing_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNationalPrefixForParsing", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setNationalPrefixForParsing_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalPrefixForParsing", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setNationalPrefixTransformRule' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNationalPrefixTransformRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetNationalPrefixTransformRule_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetNationalPrefixTransformRule (string p0)
			{
				if (id_setNationalPrefixTransformRule_Ljava_lang_String_ == IntPtr.Zero)
					id_setNationalPrefixTransformRule_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNationalPrefixTransformRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setNationalPrefixTransformRule_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalPrefixTransformRule", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setNoInternationalDialling' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setNoInternationalDialling", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetNoInternationalDialling (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setNoInternationalDialling", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setNoInternationalDialling_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNoInternationalDialling", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setPager' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setPager", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetPager (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setPager", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setPager_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPager", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setPersonalNumber' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setPersonalNumber", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetPersonalNumber (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setPersonalNumber", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setPersonalNumber_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPersonalNumber", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setPreferredExtnPrefix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPreferredExtnPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetPreferredExtnPrefix_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetPreferredExtnPrefix (string p0)
			{
				if (id_setPreferredExtnPrefix_Ljava_lang_String_ == IntPtr.Zero)
					id_setPreferredExtnPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPreferredExtnPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setPreferredExtnPrefix_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredExtnPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setPreferredInternationalPrefix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPreferredInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetPreferredInternationalPrefix_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetPreferredInternationalPrefix (string p0)
			{
				if (id_setPreferredInternationalPrefix_Ljava_lang_String_ == IntPtr.Zero)
					id_setPreferredInternationalPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPreferredInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setPreferredInternationalPrefix_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPreferredInternationalPrefix", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setPremiumRate' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setPremiumRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetPremiumRate (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setPremiumRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setPremiumRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPremiumRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setSameMobileAndFixedLinePattern' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSameMobileAndFixedLinePattern", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetSameMobileAndFixedLinePattern_ZHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetSameMobileAndFixedLinePattern (bool p0)
			{
				if (id_setSameMobileAndFixedLinePattern_Z == IntPtr.Zero)
					id_setSameMobileAndFixedLinePattern_Z = JNIEnv.GetMethodID (class_ref, "setSameMobileAndFixedLinePattern", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setSameMobileAndFixedLinePattern_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSameMobileAndFixedLinePattern", "(Z)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setSharedCost' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setSharedCost", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetSharedCost (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setSharedCost", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setSharedCost_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSharedCost", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setShortCode' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setShortCode", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetShortCode (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setShortCode", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setShortCode_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShortCode", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setStandardRate' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setStandardRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetStandardRate (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setStandardRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setStandardRate_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStandardRate", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setTollFree' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setTollFree", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetTollFree (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setTollFree", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setTollFree_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTollFree", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setUan' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setUan", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetUan (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setUan", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setUan_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUan", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setVoicemail' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setVoicemail", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetVoicemail (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setVoicemail", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setVoicemail_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVoicemail", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='setVoip' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("setVoip", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;", "GetSetVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata SetVoip (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "setVoip", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallObjectMethod (Handle, id_setVoip_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneMetadata> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVoip", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneMetadata;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
