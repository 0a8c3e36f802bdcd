using System;
using System.Collections.Generic;
using Android.Content;
using Prilafen.Framework;

namespace Prilafen.Android.Common
{
    /// <summary>
    /// Holds shared Android helpers for photo action choices and service shutdown.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Fetch the change photo actions, typically used when adding or changing a photo for a user (also group).
        /// </summary>
        public static List<Tuple<string, int>> GetAllPhotoActions(Context c)
        {
            // Item1 is the label and Item2 the drawable id, in the order view, camera, gallery,
            // remove. View and gallery share the Picture drawable.
            var list = new List<Tuple<string, int>>();
            // View
            list.Add(new Tuple<string, int>(c.Resources.GetString(Resource.String.common_view_photo), Resource.Drawable.Picture));
            // Camera
            list.Add(new Tuple<string, int>(c.Resources.GetString(Resource.String.common_take_photo), Resource.Drawable.PictureCamera));
            // Gallery
            list.Add(new Tuple<string, int>(c.Resources.GetString(Resource.String.common_choose_photo), Resource.Drawable.Picture));
            // Remove
            list.Add(new Tuple<string, int>(c.Resources.GetString(Resource.String.common_remove_photo), Resource.Drawable.Delete));
            return list;
        }

        /// <summary>
        /// Stops all services.
        /// </summary>
        public static void StopAllServices()
        {
            // Does nothing when the platform is not initialized.
            if (AndroidPlatform.Initialized)
            {
                foreach (var service in ServiceManager.RunningNoUnified)
                {
                    var task = ServiceManager.Abort(service);
                    // Aborts run one at a time, and the calling thread is blocked until each one
                    // completes.
                    task.Wait();
                }
            }
        }
    }
}
