/*
 * Lets Json.NET store System.Drawing images as base64 text and read them back. CanConvert accepts
 * only the exact Image type, not subclasses such as Bitmap.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace CyveVikAPI
{
    //Conversion of images in read and write in Json
    public class ImageConverter : JsonConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                            JsonSerializer serializer)
        {
            string value = (string)reader.Value;
            try
            {
                // Any failure, such as a null token, invalid base64 or bytes that are not an
                // image, returns null instead of throwing.
                return Image.FromStream(new MemoryStream(Convert.FromBase64String(value)));
            }
            catch
            {
                return null;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Image myImage = (Image)value;
            // store in an array of bytes
            MemoryStream ms = new MemoryStream();
            myImage.Save(ms, myImage.RawFormat);
            byte[] arryByte = ms.ToArray();

            // Json.NET writes a byte array as a base64 string, the form ReadJson decodes.
            writer.WriteValue(arryByte);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Image);
        }
    }
}
