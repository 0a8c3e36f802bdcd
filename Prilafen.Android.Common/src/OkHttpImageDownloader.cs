/*
 * Tells whether a downloaded body starts like a supported image. Load reads up to eight bytes and
 * compares them with four fixed signatures. It returns false on a mismatch or a read failure, and
 * true otherwise.
 */
using System;
using Android.App;
using Android.Util;
using Com.Bumptech.Glide.Integration.Okhttp;
using Com.Bumptech.Glide.Load.Model;
using Java.IO;
using IOException = Java.IO.IOException;
using Com.Squareup.Okhttp;
using Exception = System.Exception;


namespace Prilafen.Android.Common
{
    public class OkHttpImageDownloader : Java.Lang.Object, IOkHttpImageDownloader
    {
        public bool Load(Java.IO.ByteArrayInputStream responseBody)
        {
            // Can return false if image file invalid
            try
            {
                // If the stream holds fewer than eight bytes, the unread slots stay zero and the
                // longer signatures cannot match.
                byte[] signature = new byte[8];
                responseBody.Read(signature, 0, signature.Length);
                // The mismatch exception is caught just below, so it and I/O errors alike become
                // false.
                if (
                    !(signature[0] == 255 && signature[1] == 216 && signature[2] == 255) &&
                    !(signature[0] == 137 && signature[1] == 80 && signature[2] == 78 && signature[3] == 71 && signature[4] == 13 &&
                      signature[5] == 10 && signature[6] == 26 && signature[7] == 10) &&
                    !(signature[0] == 71 && signature[1] == 73 && signature[2] == 70 && signature[3] == 56 && signature[4] == 55 &&
                      signature[5] == 97) &&
                    !(signature[0] == 71 && signature[1] == 73 && signature[2] == 70 && signature[3] == 56 && signature[4] == 57 &&
                      signature[5] == 97))
                    throw new Exception("Loading unsupported image format");
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
