using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Prilafen.Framework
{
    public static class Utils
    {
        #region Debug output

        /// <summary>
        /// Writes to the console, and to the debug log when logging is on in the general settings.
        /// </summary>
        public static void DebugPrint(string message)
        {
            Console.WriteLine(message);

            var settings = Statics.Settings;
            if (settings != null && settings.Logging && PlatformManager.Implementation != null)
                LogsManager.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + message);
        }

        public static void DebugPrint(string tag, string message)
        {
            DebugPrint(tag + " " + message);
        }

        #endregion

        public static Task Delay(int milliseconds)
        {
            return Task.Delay(milliseconds);
        }

        #region Colors

        /// <summary>
        /// Colors are stored as 0xRRGGBB ints; e.g. 0xF44336 gives "#F44336". An alpha byte other
        /// than 0 or 0xFF is kept: "#80F44336".
        /// </summary>
        public static string ColorIntToString(int color)
        {
            var alpha = (color >> 24) & 0xFF;
            if (alpha == 0 || alpha == 0xFF)
                return "#" + (color & 0xFFFFFF).ToString("X6", CultureInfo.InvariantCulture);
            return "#" + color.ToString("X8", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads "#RRGGBB" or "#AARRGGBB"; the reverse of ColorIntToString.
        /// </summary>
        public static int ColorStringToInt(string color)
        {
            var hex = color.Trim().TrimStart('#');
            return unchecked((int)uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A color with no alpha byte (0xRRGGBB) is made opaque (0xFFRRGGBB); one that has an alpha
        /// byte is returned as it is.
        /// </summary>
        public static int ColorRgbToColorArgbIfPossible(int color)
        {
            if ((color & 0xFF000000) == 0)
                return unchecked(color | (int)0xFF000000);
            return color;
        }

        #endregion

        #region Text

        /// <summary>
        /// True when text contains query, ignoring case and accents ("Zoë" matches "zoe") as the
        /// phone's language pairs its letters (Turkish "ı" with "I", Greek "ς" with "Σ"). An
        /// empty query matches everything; a null text matches nothing.
        /// </summary>
        public static bool Search(string text, string query)
        {
            if (string.IsNullOrEmpty(query))
                return true;
            if (text == null)
                return false;

            // A caller may hand the query without its marks (RemoveDiacritics), which in some
            // scripts are vowels: the text is then tried without them too.
            var compare = CultureInfo.CurrentCulture.CompareInfo;
            const CompareOptions options = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;
            return compare.IndexOf(text, query, options) >= 0 || compare.IndexOf(RemoveDiacritics(text), query, options) >= 0;
        }

        public static string RemoveDiacritics(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            var builder = new StringBuilder(text.Length);
            foreach (var c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    builder.Append(c);
            }
            return builder.ToString().Normalize(NormalizationForm.FormC);
        }

        public static bool IsUrl(string text)
        {
            Uri uri;
            return Uri.TryCreate(text, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// True for a URL with a query string, e.g. "https://host/file?id=1".
        /// </summary>
        public static bool UrlHasParams(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Query.Length > 1;
        }

        #endregion

        #region Types

        /// <summary>
        /// The types of an assembly; when some of them can't be loaded, the ones that can.
        /// </summary>
        public static IEnumerable<Type> GetAllTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(x => x != null);
            }
            catch (Exception e)
            {
                DebugPrint("Failed to read the types of " + assembly.FullName + ": " + e.Message);
                return Enumerable.Empty<Type>();
            }
        }

        public static IEnumerable<Type> GetAllTypes(IEnumerable<Assembly> assemblies)
        {
            return assemblies.SelectMany(GetAllTypes);
        }

        /// <summary>
        /// A deep copy made through XML serialization, so it copies what settings persist: public
        /// read/write properties and fields. Null when obj is null or can't be serialized.
        /// </summary>
        public static T Clone<T>(T obj)
        {
            if (obj == null)
                return default(T);

            try
            {
                var serializer = new XmlSerializer(obj.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.Serialize(stream, obj);
                    stream.Position = 0;
                    return (T)serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                DebugPrint("Failed to clone " + obj.GetType().Name + ": " + e.Message);
                return default(T);
            }
        }

        #endregion
    }
}
