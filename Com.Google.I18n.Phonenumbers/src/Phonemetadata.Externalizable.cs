using System;
using Android.Runtime;

namespace Com.Google.I18n.Phonenumbers
{
	public sealed partial class Phonemetadata
	{
		public partial class NumberFormat
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='readExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectInput']]"
			[Register ("readExternal", "(Ljava/io/ObjectInput;)V", "GetReadExternal_Ljava_io_ObjectInput_Handler")]
			public virtual unsafe void ReadExternal (global::Java.IO.IObjectInput p0)
			{
				if (id_readExternal_Ljava_io_ObjectInput_ == IntPtr.Zero)
					id_readExternal_Ljava_io_ObjectInput_ = JNIEnv.GetMethodID (class_ref, "readExternal", "(Ljava/io/ObjectInput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_readExternal_Ljava_io_ObjectInput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readExternal", "(Ljava/io/ObjectInput;)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.NumberFormat']/method[@name='writeExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectOutput']]"
			[Register ("writeExternal", "(Ljava/io/ObjectOutput;)V", "GetWriteExternal_Ljava_io_ObjectOutput_Handler")]
			public virtual unsafe void WriteExternal (global::Java.IO.IObjectOutput p0)
			{
				if (id_writeExternal_Ljava_io_ObjectOutput_ == IntPtr.Zero)
					id_writeExternal_Ljava_io_ObjectOutput_ = JNIEnv.GetMethodID (class_ref, "writeExternal", "(Ljava/io/ObjectOutput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_writeExternal_Ljava_io_ObjectOutput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeExternal", "(Ljava/io/ObjectOutput;)V"), __args);
				} finally {
				}
			}
		}

		public partial class PhoneMetadata
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='readExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectInput']]"
			[Register ("readExternal", "(Ljava/io/ObjectInput;)V", "GetReadExternal_Ljava_io_ObjectInput_Handler")]
			public virtual unsafe void ReadExternal (global::Java.IO.IObjectInput p0)
			{
				if (id_readExternal_Ljava_io_ObjectInput_ == IntPtr.Zero)
					id_readExternal_Ljava_io_ObjectInput_ = JNIEnv.GetMethodID (class_ref, "readExternal", "(Ljava/io/ObjectInput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_readExternal_Ljava_io_ObjectInput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readExternal", "(Ljava/io/ObjectInput;)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadata']/method[@name='writeExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectOutput']]"
			[Register ("writeExternal", "(Ljava/io/ObjectOutput;)V", "GetWriteExternal_Ljava_io_ObjectOutput_Handler")]
			public virtual unsafe void WriteExternal (global::Java.IO.IObjectOutput p0)
			{
				if (id_writeExternal_Ljava_io_ObjectOutput_ == IntPtr.Zero)
					id_writeExternal_Ljava_io_ObjectOutput_ = JNIEnv.GetMethodID (class_ref, "writeExternal", "(Ljava/io/ObjectOutput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_writeExternal_Ljava_io_ObjectOutput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeExternal", "(Ljava/io/ObjectOutput;)V"), __args);
				} finally {
				}
			}
		}

		public partial class PhoneMetadataCollection
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadataCollection']/method[@name='readExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectInput']]"
			[Register ("readExternal", "(Ljava/io/ObjectInput;)V", "GetReadExternal_Ljava_io_ObjectInput_Handler")]
			public virtual unsafe void ReadExternal (global::Java.IO.IObjectInput p0)
			{
				if (id_readExternal_Ljava_io_ObjectInput_ == IntPtr.Zero)
					id_readExternal_Ljava_io_ObjectInput_ = JNIEnv.GetMethodID (class_ref, "readExternal", "(Ljava/io/ObjectInput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_readExternal_Ljava_io_ObjectInput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readExternal", "(Ljava/io/ObjectInput;)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneMetadataCollection']/method[@name='writeExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectOutput']]"
			[Register ("writeExternal", "(Ljava/io/ObjectOutput;)V", "GetWriteExternal_Ljava_io_ObjectOutput_Handler")]
			public virtual unsafe void WriteExternal (global::Java.IO.IObjectOutput p0)
			{
				if (id_writeExternal_Ljava_io_ObjectOutput_ == IntPtr.Zero)
					id_writeExternal_Ljava_io_ObjectOutput_ = JNIEnv.GetMethodID (class_ref, "writeExternal", "(Ljava/io/ObjectOutput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_writeExternal_Ljava_io_ObjectOutput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeExternal", "(Ljava/io/ObjectOutput;)V"), __args);
				} finally {
				}
			}
		}

		public partial class PhoneNumberDesc
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='readExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectInput']]"
			[Register ("readExternal", "(Ljava/io/ObjectInput;)V", "GetReadExternal_Ljava_io_ObjectInput_Handler")]
			public virtual unsafe void ReadExternal (global::Java.IO.IObjectInput p0)
			{
				if (id_readExternal_Ljava_io_ObjectInput_ == IntPtr.Zero)
					id_readExternal_Ljava_io_ObjectInput_ = JNIEnv.GetMethodID (class_ref, "readExternal", "(Ljava/io/ObjectInput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_readExternal_Ljava_io_ObjectInput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readExternal", "(Ljava/io/ObjectInput;)V"), __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.i18n.phonenumbers']/class[@name='Phonemetadata.PhoneNumberDesc']/method[@name='writeExternal' and count(parameter)=1 and parameter[1][@type='java.io.ObjectOutput']]"
			[Register ("writeExternal", "(Ljava/io/ObjectOutput;)V", "GetWriteExternal_Ljava_io_ObjectOutput_Handler")]
			public virtual unsafe void WriteExternal (global::Java.IO.IObjectOutput p0)
			{
				if (id_writeExternal_Ljava_io_ObjectOutput_ == IntPtr.Zero)
					id_writeExternal_Ljava_io_ObjectOutput_ = JNIEnv.GetMethodID (class_ref, "writeExternal", "(Ljava/io/ObjectOutput;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_writeExternal_Ljava_io_ObjectOutput_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeExternal", "(Ljava/io/ObjectOutput;)V"), __args);
				} finally {
				}
			}
		}
	}
}
