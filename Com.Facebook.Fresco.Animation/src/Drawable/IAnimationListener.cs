using System;
using Android.Runtime;

namespace Com.Facebook.Fresco.Animation.Drawable {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.fresco.animation.drawable']/interface[@name='AnimationListener']"
	[Register ("com/facebook/fresco/animation/drawable/AnimationListener", "", "Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker")]
	public partial interface IAnimationListener : IJavaObject {

		[Register ("onAnimationFrame", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;I)V", "GetOnAnimationFrame_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_IHandler:Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker, Fresco.Animated.Drawable")]
		void OnAnimationFrame (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, int p1);

		[Register ("onAnimationRepeat", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationRepeat_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler:Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker, Fresco.Animated.Drawable")]
		void OnAnimationRepeat (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0);

		[Register ("onAnimationReset", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationReset_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler:Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker, Fresco.Animated.Drawable")]
		void OnAnimationReset (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0);

		[Register ("onAnimationStart", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationStart_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler:Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker, Fresco.Animated.Drawable")]
		void OnAnimationStart (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0);

		[Register ("onAnimationStop", "(Lcom/facebook/fresco/animation/drawable/AnimatedDrawable2;)V", "GetOnAnimationStop_Lcom_facebook_fresco_animation_drawable_AnimatedDrawable2_Handler:Com.Facebook.Fresco.Animation.Drawable.IAnimationListenerInvoker, Fresco.Animated.Drawable")]
		void OnAnimationStop (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0);

	}

	public partial class AnimationFrameEventArgs : global::System.EventArgs {

		public AnimationFrameEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
		public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}
	}

	public partial class AnimationRepeatEventArgs : global::System.EventArgs {

		public AnimationRepeatEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			this.p0 = p0;
		}

		global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
		public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
			get { return p0; }
		}
	}

	public partial class AnimationResetEventArgs : global::System.EventArgs {

		public AnimationResetEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			this.p0 = p0;
		}

		global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
		public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
			get { return p0; }
		}
	}

	public partial class AnimationStartEventArgs : global::System.EventArgs {

		public AnimationStartEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			this.p0 = p0;
		}

		global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
		public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
			get { return p0; }
		}
	}

	public partial class AnimationStopEventArgs : global::System.EventArgs {

		public AnimationStopEventArgs (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			this.p0 = p0;
		}

		global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0;
		public global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/facebook/fresco/animation/drawable/AnimationListenerImplementor")]
	internal sealed partial class IAnimationListenerImplementor : global::Java.Lang.Object, IAnimationListener {

		object sender;

		public IAnimationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/fresco/animation/drawable/AnimationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<AnimationFrameEventArgs> OnAnimationFrameHandler;

		public void OnAnimationFrame (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0, int p1)
		{
			var __h = OnAnimationFrameHandler;
			if (__h != null)
				__h (sender, new AnimationFrameEventArgs (p0, p1));
		}

		public EventHandler<AnimationRepeatEventArgs> OnAnimationRepeatHandler;

		public void OnAnimationRepeat (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			var __h = OnAnimationRepeatHandler;
			if (__h != null)
				__h (sender, new AnimationRepeatEventArgs (p0));
		}

		public EventHandler<AnimationResetEventArgs> OnAnimationResetHandler;

		public void OnAnimationReset (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			var __h = OnAnimationResetHandler;
			if (__h != null)
				__h (sender, new AnimationResetEventArgs (p0));
		}

		public EventHandler<AnimationStartEventArgs> OnAnimationStartHandler;

		public void OnAnimationStart (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			var __h = OnAnimationStartHandler;
			if (__h != null)
				__h (sender, new AnimationStartEventArgs (p0));
		}

		public EventHandler<AnimationStopEventArgs> OnAnimationStopHandler;

		public void OnAnimationStop (global::Com.Facebook.Fresco.Animation.Drawable.AnimatedDrawable2 p0)
		{
			var __h = OnAnimationStopHandler;
			if (__h != null)
				__h (sender, new AnimationStopEventArgs (p0));
		}

		internal static bool __IsEmpty (IAnimationListenerImplementor value)
		{
			return value.OnAnimationFrameHandler == null && value.OnAnimationRepeatHandler == null && value.OnAnimationResetHandler == null && value.OnAnimationStartHandler == null && value.OnAnimationStopHandler == null;
		}
	}
}
