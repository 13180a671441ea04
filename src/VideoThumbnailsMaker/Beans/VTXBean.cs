using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace VideoThumbnailsMaker.Beans
{
    /// <summary>
    /// The record appended after a sheet's image data: the source video paths and the tiles
    /// (PictureSizeVTM) drawn on the sheet. Like SettingsBean, the class is also the binder that
    /// checks the types named in a stored record.
    /// </summary>
    [Serializable]
    public class VTXBean : SerializationBinder
    {
        public ArrayList collection;
        public ArrayList picturesSizes;

        /// <summary>
        /// Only these types may be created from a stored record.
        /// </summary>
        private static readonly Type[] boundTypes = { typeof(VTXBean), typeof(ArrayList), typeof(PictureSizeVTM), typeof(Rectangle), typeof(string), typeof(object[]) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in boundTypes)
            {
                if (type.FullName.Equals(typeName))
                    return type;
            }

            // Any other type stops deserialization, and LoadBeanFromStream returns null.
            throw new SerializationException(String.Format("Unexpected type {0}, {1} in VTX data.", typeName, assemblyName));
        }

        public VTXBean()
        {
            collection = new ArrayList();
            picturesSizes = new ArrayList();
        }

        /// <summary>
        /// Takes the given list of paths as the collection; picturesCount is the room made for the
        /// tiles.
        /// </summary>
        public VTXBean(ArrayList collection, int picturesCount)
        {
            this.collection = collection;
            picturesSizes = new ArrayList(picturesCount);
        }

        // Routines follow.

        /// <summary>
        /// Returns null on any serialization failure.
        /// </summary>
        public byte[] Serialize()
        {
            byte[] bytes;
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            try
            {
                binaryFormatter.Serialize(stream, this);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                stream.Close();
            }
            bytes = stream.ToArray();
            return bytes;
        }

        /// <summary>
        /// Returns a new instance, or null if the bytes are not a valid VTXBean.
        /// </summary>
        public static VTXBean Deserialize(byte[] bean)
        {
            MemoryStream stream = new MemoryStream(bean);
            VTXBean beanObject = null;
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new VTXBean();
                beanObject = (VTXBean)binaryFormatter.Deserialize(stream);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                stream.Close();
            }
            return beanObject;
        }

        /// <summary>
        /// Writes the serialized bean at the stream's current position and returns the number of
        /// bytes written (0 when the bean could not be serialized).
        /// </summary>
        public int AppendBeanToStream(FileStream stream)
        {
            byte[] bean = Serialize();
            if (bean == null)
                return 0;
            stream.Write(bean, 0, bean.Length);
            return bean.Length;
        }

        /// <summary>
        /// Reads length bytes from the stream's current position and deserializes them; null when
        /// they are not a VTXBean.
        /// </summary>
        public static VTXBean LoadBeanFromStream(FileStream stream, int length)
        {
            byte[] bean = new byte[length];
            int read = 0;
            while (read < length)
            {
                int count = stream.Read(bean, read, length - read);
                if (count <= 0)
                    return null;
                read += count;
            }
            return Deserialize(bean);
        }
    }
}
