/*
 * Wraps a Java object that holds two Edge values, primary and secondary, and exposes them as
 * read-write properties. Both properties cache their instance field IDs on first use and then read
 * or write the field on this object's Java Handle. The public constructor creates the Java object
 * through JNI. It uses either this class's own Java constructor or the Java type of a managed
 * subclass.
 */
using System;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Cropwindow.Edge {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='EdgePair']"
	[global::Android.Runtime.Register ("com/torrezo/cropper/cropwindow/edge/EdgePair", DoNotGenerateAcw=true)]
	public class EdgePair : global::Java.Lang.Object {
		/// <summary>
		/// Field IDs belong to the class, not to an object, so one static cache serves every
		/// EdgePair even though each object holds its own field values.
		/// </summary>
		static IntPtr primary_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='EdgePair']/field[@name='primary']"
		[Register ("primary")]
		public Com.Torrezo.Cropper.Cropwindow.Edge.Edge Primary {
			get {
				if (primary_jfieldId == IntPtr.Zero)
					primary_jfieldId = JNIEnv.GetFieldID (class_ref, "primary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				// GetObjectField reads the field of this particular Java object, identified by
				// Handle.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, primary_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (primary_jfieldId == IntPtr.Zero)
					primary_jfieldId = JNIEnv.GetFieldID (class_ref, "primary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				// A temporary local reference to value is passed to SetField and deleted right
				// after, since the Java field keeps its own reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, primary_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached ID for the secondary field, resolved on first get or set like primary.
		/// </summary>
		static IntPtr secondary_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='EdgePair']/field[@name='secondary']"
		[Register ("secondary")]
		public Com.Torrezo.Cropper.Cropwindow.Edge.Edge Secondary {
			get {
				if (secondary_jfieldId == IntPtr.Zero)
					secondary_jfieldId = JNIEnv.GetFieldID (class_ref, "secondary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				// Reads this object's secondary field; the local reference passes to the wrapper
				// through TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, secondary_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (secondary_jfieldId == IntPtr.Zero)
					secondary_jfieldId = JNIEnv.GetFieldID (class_ref, "secondary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, secondary_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		/// <summary>
		/// Receives the EdgePair Java class reference on the first FindClass call; later calls
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/torrezo/cropper/cropwindow/edge/EdgePair", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EdgePair); }
		}

		/// <summary>
		/// Wraps an existing Java reference; protected, so that the runtime and subclasses can
		/// reach it.
		/// </summary>
		protected EdgePair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.torrezo.cropper.cropwindow.edge']/class[@name='EdgePair']/constructor[@name='EdgePair' and count(parameter)=2 and parameter[1][@type='com.torrezo.cropper.cropwindow.edge.Edge'] and parameter[2][@type='com.torrezo.cropper.cropwindow.edge.Edge']]"
		[Register (".ctor", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", "")]
		public EdgePair (global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge p0, global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime has attached this object to an existing
			// Java instance, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;
		
			// For a managed subclass, the Java object is created from the runtime type, so that
			// its Java side matches the subclass and not plain EdgePair.
			if (GetType () != typeof (EdgePair)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same signature and
				// arguments passed to StartCreateInstance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", new JValue (p0), new JValue (p1));
				return;
			}
		
			// Exact EdgePair path: the Java constructor is resolved once by its special name
			// <init> and the two-Edge signature.
			if (id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_ == IntPtr.Zero)
				id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V");
			// Creation is split in two steps: StartCreateInstance allocates the Java object and
			// SetHandle binds it here, then FinishCreateInstance runs the constructor, so the
			// handle is set before the Java constructor body runs.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_, new JValue (p0), new JValue (p1));
		}

	}
}
