/*
 * Extension methods that turn objects into XML text and back with XmlSerializer, and that run
 * delegates on the UI thread of a Windows Forms control. The serializer is built from the
 * instance's runtime type, so a derived object keeps its own members.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValneVex.Common
{
    public static class Extentions
    {
        public static string SerializeObject<T>(this T toSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);

                return textWriter.ToString();
            }
        }

        /// <summary>
        /// The instance passed in only supplies its runtime type and must not be null; null or
        /// blank xml returns default(T) without deserializing.
        /// </summary>
        public static T DeserializeObject<T>(this T toDeserialize, string xml)
        {
            T result;

            if ((xml != null) && (xml.Trim().Length > 0))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(toDeserialize.GetType());
                using (TextReader textReader = new StringReader(xml))
                {
                    result = (T)xmlSerializer.Deserialize(textReader);
                }
            }
            else
            {
                return default(T);
            }

            return result;
        }

        /// <summary>
        /// Off the UI thread the action is queued with BeginInvoke and this returns at once; any
        /// exception raised here is caught and dropped.
        /// </summary>
        public static void MyInvoke(this Control control, System.Action method)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    _ = control.BeginInvoke(method);
                }
                else
                {
                    method();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the action overload, this blocks with Invoke until the UI thread returns the
        /// result, and exceptions are not caught.
        /// </summary>
        public static TResult MyInvoke<TResult>(this Control control, System.Func<TResult> method)
        {
            if (control.InvokeRequired)
            {
                return (TResult)control.Invoke(method);
            }
            else
            {
                return method();
            }
        }
    }
}
