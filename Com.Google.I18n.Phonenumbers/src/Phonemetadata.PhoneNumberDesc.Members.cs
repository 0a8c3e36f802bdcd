using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata
	{
		public partial class PhoneNumberDesc
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='addPossibleLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("addPossibleLength", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetAddPossibleLength_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc AddPossibleLength (int p0)
			{
				if (id_addPossibleLength_I == IntPtr.Zero)
					id_addPossibleLength_I = JNIEnv.GetMethodID (class_ref, "addPossibleLength", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod (Handle, id_addPossibleLength_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPossibleLength", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='addPossibleLengthLocalOnly' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("addPossibleLengthLocalOnly", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetAddPossibleLengthLocalOnly_IHandler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc AddPossibleLengthLocalOnly (int p0)
			{
				if (id_addPossibleLengthLocalOnly_I == IntPtr.Zero)
					id_addPossibleLengthLocalOnly_I = JNIEnv.GetMethodID (class_ref, "addPossibleLengthLocalOnly", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod (Handle, id_addPossibleLengthLocalOnly_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addPossibleLengthLocalOnly", "(I)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='exactlySameAs' and count(parameter)=1 and parameter[1][@type='com.google.i18n.phonenumbers.Phonemetadata.PhoneNumberDesc']]"
			[Register ("exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Z", "GetExactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_Handler")]
			public virtual unsafe bool ExactlySameAs (global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc p0)
			{
				if (id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ == IntPtr.Zero)
					id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_ = JNIEnv.GetMethodID (class_ref, "exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Z");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_exactlySameAs_Lcom_google_i18n_phonenumbers_Phonemetadata_PhoneNumberDesc_, __args);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exactlySameAs", "(Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;)Z"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='getPossibleLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getPossibleLength", "(I)I", "GetGetPossibleLength_IHandler")]
			public virtual unsafe int GetPossibleLength (int p0)
			{
				if (id_getPossibleLength_I == IntPtr.Zero)
					id_getPossibleLength_I = JNIEnv.GetMethodID (class_ref, "getPossibleLength", "(I)I");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getPossibleLength_I, __args);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLength", "(I)I"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='getPossibleLengthLocalOnly' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getPossibleLengthLocalOnly", "(I)I", "GetGetPossibleLengthLocalOnly_IHandler")]
			public virtual unsafe int GetPossibleLengthLocalOnly (int p0)
			{
				if (id_getPossibleLengthLocalOnly_I == IntPtr.Zero)
					id_getPossibleLengthLocalOnly_I = JNIEnv.GetMethodID (class_ref, "getPossibleLengthLocalOnly", "(I)I");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getPossibleLengthLocalOnly_I, __args);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPossibleLengthLocalOnly", "(I)I"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='setExampleNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetSetExampleNumber_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc SetExampleNumber (string p0)
			{
				if (id_setExampleNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setExampleNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod (Handle, id_setExampleNumber_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExampleNumber", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='setNationalNumberPattern' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNationalNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetSetNationalNumberPattern_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc SetNationalNumberPattern (string p0)
			{
				if (id_setNationalNumberPattern_Ljava_lang_String_ == IntPtr.Zero)
					id_setNationalNumberPattern_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNationalNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod (Handle, id_setNationalNumberPattern_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNationalNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='setPossibleNumberPattern' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPossibleNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;", "GetSetPossibleNumberPattern_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc SetPossibleNumberPattern (string p0)
			{
				if (id_setPossibleNumberPattern_Ljava_lang_String_ == IntPtr.Zero)
					id_setPossibleNumberPattern_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPossibleNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallObjectMethod (Handle, id_setPossibleNumberPattern_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Google.I18n.Phonenumbers.Phonemetadata.PhoneNumberDesc> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPossibleNumberPattern", "(Ljava/lang/String;)Lcom/google/i18n/phonenumbers/Phonemetadata$PhoneNumberDesc;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
